/*
 * Shows a wallet page from an external site in a web view, set when the page is built and again
 * each time it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SybeFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class myaccount : ContentPage
    {
        public myaccount()
        {
            InitializeComponent();
            webview.Source = "https://register.incard.my/wallet/YOUR_WALLET_ID";
            
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Setting the address again sends the view back here after any in-page navigation.
            webview.Source = "https://register.incard.my/wallet/YOUR_WALLET_ID";

        }
    }
}
