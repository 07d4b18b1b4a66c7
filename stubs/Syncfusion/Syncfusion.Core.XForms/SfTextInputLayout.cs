// Stand-in for Syncfusion's SfTextInputLayout: hosts its InputView with the TrailingView beside it.
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    public enum ViewPosition { Inside, Outside }

    public enum ContainerType { Filled, Outlined, None }

    public class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty InputViewProperty = Bp.Create<SfTextInputLayout, View>(nameof(InputView), null, l => l.Arrange());
        public static readonly BindableProperty TrailingViewProperty = Bp.Create<SfTextInputLayout, View>(nameof(TrailingView), null, l => l.Arrange());
        public static readonly BindableProperty TrailingViewPositionProperty = Bp.Create<SfTextInputLayout, ViewPosition>(nameof(TrailingViewPosition));
        public static readonly BindableProperty ReserveSpaceForAssistiveLabelsProperty = Bp.Create<SfTextInputLayout, bool>(nameof(ReserveSpaceForAssistiveLabels), true);
        public static readonly BindableProperty UnfocusedColorProperty = Bp.Create<SfTextInputLayout, Color>(nameof(UnfocusedColor));
        public static readonly BindableProperty ContainerTypeProperty = Bp.Create<SfTextInputLayout, ContainerType>(nameof(ContainerType));
        public static readonly BindableProperty OutlineCornerRadiusProperty = Bp.Create<SfTextInputLayout, double>(nameof(OutlineCornerRadius));

        public View InputView { get => (View)GetValue(InputViewProperty); set => SetValue(InputViewProperty, value); }
        public View TrailingView { get => (View)GetValue(TrailingViewProperty); set => SetValue(TrailingViewProperty, value); }
        public ViewPosition TrailingViewPosition { get => (ViewPosition)GetValue(TrailingViewPositionProperty); set => SetValue(TrailingViewPositionProperty, value); }
        public bool ReserveSpaceForAssistiveLabels { get => (bool)GetValue(ReserveSpaceForAssistiveLabelsProperty); set => SetValue(ReserveSpaceForAssistiveLabelsProperty, value); }
        public Color UnfocusedColor { get => (Color)GetValue(UnfocusedColorProperty); set => SetValue(UnfocusedColorProperty, value); }
        public ContainerType ContainerType { get => (ContainerType)GetValue(ContainerTypeProperty); set => SetValue(ContainerTypeProperty, value); }
        public double OutlineCornerRadius { get => (double)GetValue(OutlineCornerRadiusProperty); set => SetValue(OutlineCornerRadiusProperty, value); }

        /// <summary>
        /// The trailing view always follows the input view in a plain row, whatever
        /// TrailingViewPosition, ContainerType or OutlineCornerRadius say, whereas the real layout
        /// draws a filled or outlined container and places the trailing view inside or outside it.
        /// </summary>
        void Arrange()
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal };
            if (InputView != null)
                row.Children.Add(InputView);
            if (TrailingView != null)
                row.Children.Add(TrailingView);
            Content = row;
        }
    }
}
