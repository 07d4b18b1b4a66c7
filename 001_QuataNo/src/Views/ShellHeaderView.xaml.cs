/*
 * Code-behind for a content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShellHeaderView : ContentView
    {
        public ShellHeaderView()
        {
            // Loads the XAML-declared content; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
