/*
 * Builds a chat-style list cell from its compiled XAML, then adjusts it per platform: narrower
 * grid column spacing on UWP, a light blue frame elsewhere.
 */
using QuataNo.Views.BidOpen.HelpClass;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IncomingImageTemplate : ViewCell
    {
        public IncomingImageTemplate()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because gridLayout and frame are only set
            // once the XAML has loaded.
            if ( Device.RuntimePlatform == "UWP" )
            {
                gridLayout.ColumnSpacing = -23;
            }
            else
            {
                frame.BackgroundColor = Color.FromRgb(192, 238, 252);
            }
        }
    }
}
