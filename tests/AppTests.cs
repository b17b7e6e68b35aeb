/*
 * Boots Xamarin.Forms through the stub Android platform and builds one App whose backend address
 * points at the local stub backend, then checks that App from outside. The tab shell's titles,
 * icons and Android bar settings are read straight off MainPage, and each tab's web view address
 * is read, overwritten and read again around a disappear/appear cycle. Push tests raise token
 * refreshes on the shared plugin and read what the backend recorded. All tests share the one App,
 * the one backend and Device.PlatformServices, so Backend.Saved keeps growing across tests.
 */
using System.Linq;
using Plugin.FirebasePushNotification;
using Stubs;
using SybeFen;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xunit;
using TabbedPage = Xamarin.Forms.TabbedPage;
using WebView = Xamarin.Forms.WebView;

public class AppTests
{
    // One App for the process: each App subscribes to the one push plugin for good.
    static readonly ShopBackend Backend = new ShopBackend();
    /// <summary>
    /// Static field initializers run in textual order, so Backend already exists when Start reads
    /// its address.
    /// </summary>
    static readonly App App = Start();

    static App Start()
    {
        // Must come before new App(), because Xamarin.Forms needs Device.PlatformServices set by
        // then.
        AndroidPlatform.Init();
        return new App { BackendAddress = Backend.Address };
    }

    /// <summary>
    /// Throws if the page has no element named webview or its source is not a URL source.
    /// </summary>
    static string Address(Page page) => ((UrlWebViewSource)page.FindByName<WebView>("webview").Source).Url;

    [Fact]
    public void MainPageIsTheBottomTabShell()
    {
        var tabs = (TabbedPage)App.MainPage;
        Assert.Equal(new[] { "Home", "Online Store", "Location", "My Account" }, tabs.Children.Select(p => p.Title));
        Assert.Equal(new[] { "home.png", "onlinestore.png", "location.png", "myacc.png" }, tabs.Children.Select(p => ((FileImageSource)p.IconImageSource).File));
        var android = tabs.On<Android>();
        Assert.Equal(ToolbarPlacement.Bottom, android.GetToolbarPlacement());
        Assert.Equal(Color.FromHex("#D4A593"), tabs.BarBackgroundColor);
        Assert.Equal(Color.White, tabs.BarTextColor);
        // This is ARGB, so unselected items are white at alpha 0x66, about 40% opacity.
        Assert.Equal(Color.FromHex("#66FFFFFF"), android.GetBarItemColor());
        Assert.Equal(Color.White, android.GetBarSelectedItemColor());
        Assert.False(android.IsSwipePagingEnabled());
        Assert.Single(tabs.Effects.OfType<NoShiftEffect>());
    }

    [Fact]
    public void EachTabGoesBackToItsAddressWhenItAppears()
    {
        var expected = new[] { "https://shop-backend.example/app/homeme/", "https://fashion-store.example", "https://fashion-store.example/contact-us/", "https://register.incard.my/wallet/YOUR_WALLET_ID" };
        var tabs = ((TabbedPage)App.MainPage).Children;
        for (var i = 0; i < 4; i++)
        {
            Assert.Equal(expected[i], Address(tabs[i]));
            // The string converts implicitly to a UrlWebViewSource, so Address can still read it
            // back.
            tabs[i].FindByName<WebView>("webview").Source = "https://elsewhere.example/";
            tabs[i].SendDisappearing();
            // Only the appearing event can restore the address, since the source was just replaced
            // with another one.
            tabs[i].SendAppearing();
            Assert.Equal(expected[i], Address(tabs[i]));
        }
    }

    [Fact]
    public void MemberPageShowsTheWalletFromItsXaml()
    {
        Assert.Equal("https://register.incard.my/wallet/YOUR_WALLET_ID", Address(new member()));
    }

    [Fact]
    public void NewTokenIsSavedWithThePlatformsDeviceType()
    {
        // Each pass swaps the platform before refreshing the token, so the second pass expects
        // ("token-iOS", "iosfcm", "YOUR_AUTH_KEY"). Ending on Android puts the shared platform
        // back to what Start set.
        foreach (var (platform, type) in new[] { (Device.Android, "android"), (Device.iOS, "iosfcm"), (Device.Android, "android") })
        {
            AndroidPlatform.Init(platform);
            CrossFirebasePushNotification.Current.RefreshToken("token-" + platform);
            Assert.Equal(("token-" + platform, type, "YOUR_AUTH_KEY"), Backend.Saved.Last());
        }
    }

    [Fact]
    public void RefusedTokenStaysUnsavedWithoutCrashingTheApp()
    {
        // Counting first keeps the test independent of tokens saved by other tests.
        var before = Backend.Saved.Count;
        // The stub backend answers 400 for an empty device_token and saves nothing, and the call
        // must not throw out of the event.
        CrossFirebasePushNotification.Current.RefreshToken("");
        Assert.Equal(before, Backend.Saved.Count);
    }
}
