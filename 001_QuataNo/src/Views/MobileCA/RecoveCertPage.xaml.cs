/*
 * Xamarin.Forms page with no logic of its own; its layout is declared in XAML compiled at build
 * time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.MobileCA
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoveCertPage : ContentPage
    {
        public RecoveCertPage()
        {
            // Builds the controls declared in XAML, so this must run first.
            InitializeComponent();
        }
    }
}
