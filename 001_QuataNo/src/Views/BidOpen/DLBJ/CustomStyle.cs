/*
 * Data grid style that draws both horizontal and vertical grid lines with zero outer and header
 * border widths, and hides the current-cell border and selection background by making them
 * transparent while keeping selected text black.
 */
using Syncfusion.SfDataGrid.XForms;

namespace QuataNo.Views.BidOpen.DLBJ
{
    public class CustomStyle:DataGridStyle
    {
        public CustomStyle()
        {
        }
        public override GridLinesVisibility GetGridLinesVisibility()
        {
            return GridLinesVisibility.Both;
        }
        public override float GetBorderWidth()
        {
            return 0F;
        }
        public override float GetHeaderBorderWidth()
        {
            return 0F;
        }
        public override Xamarin.Forms.Color GetCurrentCellBorderColor()
        {
            return Xamarin.Forms.Color.Transparent;
        }
        public override Xamarin.Forms.Color GetSelectionBackgroundColor()
        {
            return Xamarin.Forms.Color.Transparent;
        }
        public override Xamarin.Forms.Color GetSelectionForegroundColor()
        {
            return Xamarin.Forms.Color.Black;
        }
    }
}
