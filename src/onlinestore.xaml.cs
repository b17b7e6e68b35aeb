/*
 * Shows the online store's front page in a web view, set when the page is built and again each
 * time it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SybeFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class onlinestore : ContentPage
    {
        public onlinestore()
        {
            InitializeComponent();
            webview.Source = "https://fashion-store.example";
            
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Setting the address again sends the view back here after any in-page navigation.
            webview.Source = "https://fashion-store.example";

        }
    }
}
