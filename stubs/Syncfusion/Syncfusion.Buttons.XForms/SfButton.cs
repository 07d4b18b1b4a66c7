// Stand-in for Syncfusion's SfButton: shows its Content, or a label with its Text; a tap (the
// launcher's `tap N`) raises Clicked and runs Command with CommandParameter.
using System;
using System.Windows.Input;
using Stubs.Device;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfButton : ContentView, ITappable
    {
        public static readonly BindableProperty TextProperty = Bp.Create<SfButton, string>(nameof(Text), null, b => b.label.Text = b.Text);
        public static readonly BindableProperty TextColorProperty = Bp.Create<SfButton, Color>(nameof(TextColor), Color.Default, b => b.label.TextColor = b.TextColor);
        public static readonly BindableProperty FontSizeProperty = Bp.Create<SfButton, double>(nameof(FontSize), -1d, b => b.label.FontSize = b.FontSize);
        public static readonly BindableProperty FontAttributesProperty = Bp.Create<SfButton, FontAttributes>(nameof(FontAttributes), FontAttributes.None, b => b.label.FontAttributes = b.FontAttributes);
        public static readonly BindableProperty FontFamilyProperty = Bp.Create<SfButton, string>(nameof(FontFamily), null, b => b.label.FontFamily = b.FontFamily);
        /// <summary>
        /// These two alignments are only stored and never passed to the label, so text keeps the
        /// Label's default start alignment, unlike Syncfusion's SfButton, which centres its text by
        /// default.
        /// </summary>
        public static readonly BindableProperty HorizontalTextAlignmentProperty = Bp.Create<SfButton, TextAlignment>(nameof(HorizontalTextAlignment), TextAlignment.Center);
        public static readonly BindableProperty VerticalTextAlignmentProperty = Bp.Create<SfButton, TextAlignment>(nameof(VerticalTextAlignment), TextAlignment.Center);
        public static readonly BindableProperty CommandProperty = Bp.Create<SfButton, ICommand>(nameof(Command));
        public static readonly BindableProperty CommandParameterProperty = Bp.Create<SfButton, object>(nameof(CommandParameter));
        /// <summary>
        /// Border, corner radius, icon and ripple values are only stored here and change nothing on
        /// screen, unlike Syncfusion's SfButton, which draws them.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty = Bp.Create<SfButton, Color>(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty BorderWidthProperty = Bp.Create<SfButton, double>(nameof(BorderWidth));
        public static readonly BindableProperty BorderThicknessProperty = Bp.Create<SfButton, Thickness>(nameof(BorderThickness));
        public static readonly BindableProperty CornerRadiusProperty = Bp.Create<SfButton, Thickness>(nameof(CornerRadius));
        public static readonly BindableProperty ShowIconProperty = Bp.Create<SfButton, bool>(nameof(ShowIcon));
        public static readonly BindableProperty EnableRippleEffectProperty = Bp.Create<SfButton, bool>(nameof(EnableRippleEffect), true);

        readonly Label label = new Label();

        public SfButton()
        {
            Content = label;
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
        public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
        public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
        public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
        public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderWidth { get => (double)GetValue(BorderWidthProperty); set => SetValue(BorderWidthProperty, value); }
        public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Thickness CornerRadius { get => (Thickness)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
        public bool ShowIcon { get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value); }
        public bool EnableRippleEffect { get => (bool)GetValue(EnableRippleEffectProperty); set => SetValue(EnableRippleEffectProperty, value); }

        public event EventHandler Clicked;

        public void Tap()
        {
            if (!IsEnabled)
                return;
            Clicked?.Invoke(this, EventArgs.Empty);
            if (Command?.CanExecute(CommandParameter) == true)
                Command.Execute(CommandParameter);
        }
    }
}
