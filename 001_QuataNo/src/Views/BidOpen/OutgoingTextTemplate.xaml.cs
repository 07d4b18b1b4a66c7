/*
 * Builds a list cell for outgoing text, removing grid column spacing on UWP and giving the frame a
 * fixed background color elsewhere.
 */
using Xamarin.Forms;

namespace QuataNo.Views.BidOpen
{
    public partial class OutgoingTextTemplate : ViewCell
    {
        public OutgoingTextTemplate()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates gridLayout and frame.
            if (Device.RuntimePlatform == "UWP")
            {
                gridLayout.ColumnSpacing = 0;
            }
            else
            {
                frame.BackgroundColor = Color.FromRgb(229, 245, 251);
            }
           
        }
    }
}
