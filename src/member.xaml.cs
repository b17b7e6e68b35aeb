/*
 * Code-behind for a page whose content is defined only in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SybeFen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class member : ContentPage
    {
        public member()
        {
            InitializeComponent();
        }
    }
}
