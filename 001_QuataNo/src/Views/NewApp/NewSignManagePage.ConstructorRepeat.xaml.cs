using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewSignManagePage : ContentPage
    {
        /// <summary>
        /// Partial class whose other part is generated from the XAML.
        /// </summary>
        public NewSignManagePage()
        {
            // Builds the compiled layout and named elements; call before touching them.
            InitializeComponent();
        }
    }
}
