/*
 * Resource dictionary whose XAML-declared resources are compiled at build time and loaded when
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Themes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Style : ResourceDictionary
    {
        public Style()
        {
            InitializeComponent();
        }
    }
}
