/*
 * Declares a routing effect that platform code looks up by its name, and the tabbed page the app
 * starts on.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SybeFen
{
    public class NoShiftEffect : RoutingEffect
    {
        public NoShiftEffect() : base("MyCompany.NoShiftEffect")
        {
        }
    }
    public partial class MainPage : TabbedPage
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
