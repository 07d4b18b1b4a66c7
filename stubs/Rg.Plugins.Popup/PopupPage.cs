// Stand-in for Rg.Plugins.Popup's PopupPage: a Forms page shown above the current page, with the
// animation the XAML gives it (kept; nothing is drawn natively here).
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public ScaleAnimation Animation { get; set; }
    }
}
