// Stand-in for Syncfusion's SfBorder (Syncfusion.Core.XForms): a ContentView that keeps its border
// settings (instance and attached, as the XAML uses both); nothing is drawn.
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.Border
{
    public class SfBorder : ContentView
    {
        public static new readonly BindableProperty BackgroundColorProperty = VisualElement.BackgroundColorProperty;
        public static readonly BindableProperty BorderColorProperty = Bp.Create<BindableObject, Color>("BorderColor", Color.Black);
        public static readonly BindableProperty BorderWidthProperty = Bp.Create<BindableObject, double>("BorderWidth", 1d);
        public static readonly BindableProperty BorderThicknessProperty = Bp.Create<BindableObject, Thickness>("BorderThickness");
        public static readonly BindableProperty CornerRadiusProperty = Bp.Create<BindableObject, Thickness>("CornerRadius");
        public static readonly BindableProperty HasShadowProperty = Bp.Create<SfBorder, bool>(nameof(HasShadow));
        public static readonly BindableProperty DashArrayProperty = Bp.Create<SfBorder, double[]>(nameof(DashArray));

        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public bool HasShadow { get => (bool)GetValue(HasShadowProperty); set => SetValue(HasShadowProperty, value); }
        public double[] DashArray { get => (double[])GetValue(DashArrayProperty); set => SetValue(DashArrayProperty, value); }

        public static Color GetBackgroundColor(BindableObject b) => (Color)b.GetValue(BackgroundColorProperty);
        public static void SetBackgroundColor(BindableObject b, Color value) => b.SetValue(BackgroundColorProperty, value);
        public static Color GetBorderColor(BindableObject b) => (Color)b.GetValue(BorderColorProperty);
        public static void SetBorderColor(BindableObject b, Color value) => b.SetValue(BorderColorProperty, value);
        public static double GetBorderWidth(BindableObject b) => (double)b.GetValue(BorderWidthProperty);
        public static void SetBorderWidth(BindableObject b, double value) => b.SetValue(BorderWidthProperty, value);
        public static Thickness GetBorderThickness(BindableObject b) => (Thickness)b.GetValue(BorderThicknessProperty);
        public static void SetBorderThickness(BindableObject b, Thickness value) => b.SetValue(BorderThicknessProperty, value);
        public static Thickness GetCornerRadius(BindableObject b) => (Thickness)b.GetValue(CornerRadiusProperty);
        public static void SetCornerRadius(BindableObject b, Thickness value) => b.SetValue(CornerRadiusProperty, value);
    }
}
