/*
 * Defines a Xamarin.Forms view whose layout comes from XAML compiled at build time.
 */
namespace QuataNo.Views.NewApp {
    using System;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProcStsPopView : ContentView {

        public ProcStsPopView() {
            // Builds the XAML-declared elements and wires their event handlers, so it must run
            // before the view is used.
            InitializeComponent();
        }

        private void ClickToShowPopup_Clicked(object sender, EventArgs e) {
        }
    }
}
