/*
 * Code-behind for a compiled XAML view with no logic beyond building the controls declared in its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePinView : ContentView
    {
        public ChangePinView()
        {
            InitializeComponent();
        }
    }
}
