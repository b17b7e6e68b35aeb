using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.FirebasePushNotification;
using System.Net.Http;

namespace SybeFen
{
    public partial class App : Application
    {
        /// <summary>
        /// The shop backend that each new push token is registered with.
        /// </summary>
        public string BackendAddress { get; set; } = "https://shop-backend.example/";

        /// <summary>
        /// Builds the tab shell first, then subscribes to push events for the rest of the app's
        /// lifetime.
        /// </summary>
        public App()
        {
            InitializeComponent();
            MainPage = new MainPage();

            CrossFirebasePushNotification.Current.OnNotificationReceived += (s, p) =>
            {
            };

            CrossFirebasePushNotification.Current.OnNotificationOpened += (s, p) =>
            {
            };

            CrossFirebasePushNotification.Current.OnNotificationAction += (s, p) =>
            {
                if (!string.IsNullOrEmpty(p.Identifier))
                {
                    foreach (var data in p.Data)
                    {
                       
                    }
                }
            };

            // Runs on every token change and registers the new token with the backend through a
            // GET query string.
            CrossFirebasePushNotification.Current.OnTokenRefresh += (s, p) =>
            {

                // Only iOS reports "iosfcm"; every other runtime platform, not just Android,
                // reports "android".
                string deviceType = "android";
                if (Device.RuntimePlatform == Device.iOS)
                {
                    deviceType = "iosfcm";
                }

                // Example: token "abc" on iOS gives
                // ...savetoken/?device_token=abc&device_type=iosfcm&auth_key=...
                string url = BackendAddress + "app/push/savetoken/?";
                url = url +"device_token="+ p.Token;
                url = url + "&device_type=" + deviceType;
                url += "&auth_key=YOUR_AUTH_KEY";

                // The task is created cold, started, then waited on, so the handler returns only
                // after the backend answers. A failed request surfaces from Wait as an
                // AggregateException, which is caught so that it cannot crash the app; the token
                // stays unsaved.
                Task myTask = new Task(() => {
                    FetchAsync(url).Wait();

                });

                myTask.Start();
                try
                {
                    myTask.Wait();
                }
                catch (AggregateException)
                {
                }
                
            };
        }

        /// <summary>
        /// Returns the response body; GetStringAsync throws on a non-success status code.
        /// </summary>
        internal static async Task<string> FetchAsync(string url)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                return await httpClient.GetStringAsync(url);
            }
        }
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
