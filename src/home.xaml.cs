/*
 * Shows the shop backend's home page in a web view, set when the page is built and again each time
 * it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SybeFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class home : ContentPage
    {
        public home()
        {
            InitializeComponent();
            webview.Source = "https://shop-backend.example/app/homeme/";
            
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Setting the address again sends the view back here after any in-page navigation.
            webview.Source = "https://shop-backend.example/app/homeme/";

        }
    }
}
