// Stand-in for the Firebase push plugin, which NuGet does not serve: the four events that App
// subscribes to, and RefreshToken, which hands a new token to the OnTokenRefresh handlers as the
// push service does when it issues one.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotification
{
    public class FirebasePushNotificationEventArgs : EventArgs
    {
        public string Token { get; set; }
        public string Identifier { get; set; }
        public IDictionary<string, object> Data { get; } = new Dictionary<string, object>();
    }

    public class CrossFirebasePushNotification
    {
        public static CrossFirebasePushNotification Current { get; } = new CrossFirebasePushNotification();

        public event EventHandler<FirebasePushNotificationEventArgs> OnNotificationReceived;
        public event EventHandler<FirebasePushNotificationEventArgs> OnNotificationOpened;
        public event EventHandler<FirebasePushNotificationEventArgs> OnNotificationAction;
        public event EventHandler<FirebasePushNotificationEventArgs> OnTokenRefresh;

        public void RefreshToken(string token)
        {
            OnTokenRefresh?.Invoke(this, new FirebasePushNotificationEventArgs { Token = token });
        }
    }
}
