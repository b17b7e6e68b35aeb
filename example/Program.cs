// The phone's part: the platform, the tab bar showing each tab, and the push service's new tokens.
using System;
using System.Linq;
using Plugin.FirebasePushNotification;
using Stubs;
using Xamarin.Forms;

// Runs the app against a local backend, shows each tab in turn and prints its title, icon file and
// web view address, then passes each argument after the first as a new push token and reports
// whether the backend saved it. The first argument names the platform, Android if absent.
AndroidPlatform.Init(args.FirstOrDefault() ?? Device.Android);
using var backend = new ShopBackend();
var app = new SybeFen.App { BackendAddress = backend.Address };
var tabs = (TabbedPage)app.MainPage;
foreach (var page in tabs.Children)
{
    tabs.CurrentPage = page;
    page.SendAppearing();
    var source = (UrlWebViewSource)page.FindByName<WebView>("webview").Source;
    Console.WriteLine($"{page.Title} [{((FileImageSource)page.IconImageSource).File}] {source.Url}");
}
foreach (var token in args.Skip(1))
{
    // A token counts as saved only if the list grew during its refresh.
    var before = backend.Saved.Count;
    CrossFirebasePushNotification.Current.RefreshToken(token);
    Console.WriteLine(backend.Saved.Count > before ? "saved: " + backend.Saved.Last() : $"token \"{token}\": not saved");
}
