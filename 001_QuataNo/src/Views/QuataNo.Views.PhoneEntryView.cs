/*
 * Code-behind for a reusable content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhoneEntryView : ContentView
    {
        public PhoneEntryView()
        {
            // Builds the elements declared in XAML; named children stay null until this runs.
            InitializeComponent();
        }
    }
}
