/*
 * Lays out a title bar as a one-row grid of three columns: an auto-width leading slot, a
 * star-width center and an auto-width trailing slot. The center shows a label bound to the
 * control's own title and font properties until Content is set, which replaces it. The slot
 * properties share Place, which removes the old view before adding the new one, so each slot holds
 * one view at a time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.Renderers
{
    /// <summary>
    /// 页面标题栏：左侧视图、标题（或自定义内容）、右侧视图排成一行。
    /// </summary>
    [Preserve(AllMembers = true)]
    [ContentProperty("Content")]
    public class TitleView : Grid
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(TitleView), null);
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TitleView), Color.Default);
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(TitleView), null);
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(TitleView), 18d);
        public static readonly BindableProperty LineBreakModeProperty = BindableProperty.Create(nameof(LineBreakMode), typeof(LineBreakMode), typeof(TitleView), LineBreakMode.TailTruncation);
        public static readonly BindableProperty LeadingViewProperty = BindableProperty.Create(nameof(LeadingView), typeof(View), typeof(TitleView), null, propertyChanged: (b, o, n) => ((TitleView)b).Place((View)o, (View)n, 0));
        public static readonly BindableProperty TrailingViewProperty = BindableProperty.Create(nameof(TrailingView), typeof(View), typeof(TitleView), null, propertyChanged: (b, o, n) => ((TitleView)b).Place((View)o, (View)n, 2));
        /// <summary>
        /// The ContentProperty attribute routes XAML child content here, so writing a child element
        /// replaces the center.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(TitleView), null, propertyChanged: (b, o, n) => ((TitleView)b).OnContentChanged((View)o, (View)n));

        private readonly Label _titleLabel;

        public TitleView()
        {
            // Fixed height of 56, with 5 units of left and right padding; ColumnSpacing 0 keeps
            // the slots flush.
            HeightRequest = 56;
            Padding = new Thickness(5, 0);
            ColumnSpacing = 0;
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The star column takes all the width left after the leading and trailing views
            // measure themselves; a long title there is cut at the tail by default.
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            _titleLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The bindings use this control as their source, so they ignore the BindingContext the
            // page sets and follow only the TitleView properties.
            _titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            _titleLabel.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
            _titleLabel.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
            _titleLabel.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
            _titleLabel.SetBinding(Label.LineBreakModeProperty, new Binding(nameof(LineBreakMode), source: this));
            // The label sits in column 1 alongside any Content; only its IsVisible flag keeps the
            // two from overlapping.
            Children.Add(_titleLabel, 1, 0);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public LineBreakMode LineBreakMode
        {
            get => (LineBreakMode)GetValue(LineBreakModeProperty);
            set => SetValue(LineBreakModeProperty, value);
        }

        public View LeadingView
        {
            get => (View)GetValue(LeadingViewProperty);
            set => SetValue(LeadingViewProperty, value);
        }

        public View TrailingView
        {
            get => (View)GetValue(TrailingViewProperty);
            set => SetValue(TrailingViewProperty, value);
        }

        /// <summary>
        /// 设置后替换标题文字显示在中间。
        /// </summary>
        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        private void Place(View oldView, View newView, int column)
        {
            // propertyChanged passes both the old and the new value, so the old view is removed
            // first; a null new value just empties the slot.
            if (oldView != null)
                Children.Remove(oldView);
            if (newView != null)
                Children.Add(newView, column, 0);
        }

        private void OnContentChanged(View oldView, View newView)
        {
            Place(oldView, newView, 1);
            // The label shows again when Content is set back to null.
            _titleLabel.IsVisible = newView == null;
        }
    }
}
