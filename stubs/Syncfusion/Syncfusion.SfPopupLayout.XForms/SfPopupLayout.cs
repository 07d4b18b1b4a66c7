// Stand-in for Syncfusion's SfPopupLayout and PopupView: shows its Content and, while open, the
// popup built from PopupView's header/content templates (with a close button and footer button
// the launcher can tap); closing raises Closed.
using System;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AnimationMode { Zoom, Fade, SlideOnLeft, SlideOnRight, SlideOnTop, SlideOnBottom, None }

    public enum AutoSizeMode { Width, Height, Both, None }

    public class PopupView : ContentView
    {
        public static readonly BindableProperty ContentTemplateProperty = Bp.Create<PopupView, DataTemplate>(nameof(ContentTemplate));
        public static readonly BindableProperty HeaderTemplateProperty = Bp.Create<PopupView, DataTemplate>(nameof(HeaderTemplate));
        public static readonly BindableProperty HeaderTitleProperty = Bp.Create<PopupView, string>(nameof(HeaderTitle));
        public static readonly BindableProperty ShowHeaderProperty = Bp.Create<PopupView, bool>(nameof(ShowHeader), true);
        public static readonly BindableProperty ShowFooterProperty = Bp.Create<PopupView, bool>(nameof(ShowFooter), true);
        public static readonly BindableProperty ShowCloseButtonProperty = Bp.Create<PopupView, bool>(nameof(ShowCloseButton));
        /// <summary>
        /// Only stored, like AnimationMode, AutoSizeMode, StartX and StartY: the popup is laid over
        /// Content in the grid's single cell. It gets no full-screen sizing, animation, auto-sizing
        /// or start position, all of which Syncfusion applies.
        /// </summary>
        public static readonly BindableProperty IsFullScreenProperty = Bp.Create<PopupView, bool>(nameof(IsFullScreen));
        public static readonly BindableProperty AnimationModeProperty = Bp.Create<PopupView, AnimationMode>(nameof(AnimationMode));
        public static readonly BindableProperty AutoSizeModeProperty = Bp.Create<PopupView, AutoSizeMode>(nameof(AutoSizeMode), AutoSizeMode.None);
        public static readonly BindableProperty StartXProperty = Bp.Create<PopupView, int>(nameof(StartX));
        public static readonly BindableProperty StartYProperty = Bp.Create<PopupView, int>(nameof(StartY));

        public DataTemplate ContentTemplate { get => (DataTemplate)GetValue(ContentTemplateProperty); set => SetValue(ContentTemplateProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public string HeaderTitle { get => (string)GetValue(HeaderTitleProperty); set => SetValue(HeaderTitleProperty, value); }
        public bool ShowHeader { get => (bool)GetValue(ShowHeaderProperty); set => SetValue(ShowHeaderProperty, value); }
        public bool ShowFooter { get => (bool)GetValue(ShowFooterProperty); set => SetValue(ShowFooterProperty, value); }
        public bool ShowCloseButton { get => (bool)GetValue(ShowCloseButtonProperty); set => SetValue(ShowCloseButtonProperty, value); }
        public bool IsFullScreen { get => (bool)GetValue(IsFullScreenProperty); set => SetValue(IsFullScreenProperty, value); }
        public AnimationMode AnimationMode { get => (AnimationMode)GetValue(AnimationModeProperty); set => SetValue(AnimationModeProperty, value); }
        public AutoSizeMode AutoSizeMode { get => (AutoSizeMode)GetValue(AutoSizeModeProperty); set => SetValue(AutoSizeModeProperty, value); }
        public int StartX { get => (int)GetValue(StartXProperty); set => SetValue(StartXProperty, value); }
        public int StartY { get => (int)GetValue(StartYProperty); set => SetValue(StartYProperty, value); }

        /// <summary>Builds the popup afresh each time it opens.</summary>
        internal void Build(SfPopupLayout owner)
        {
            var popup = new StackLayout();
            if (ShowHeader)
            {
                var header = Templates.Build(HeaderTemplate, null, this);
                if (header == null)
                {
                    var title = new Label();
                    title.SetBinding(Label.TextProperty, new Binding(nameof(HeaderTitle), source: this));
                    header = title;
                }
                popup.Children.Add(header);
            }
            if (ShowCloseButton)
                popup.Children.Add(CloseButton("×", owner));
            var content = Templates.Build(ContentTemplate, null, this);
            if (content != null)
                popup.Children.Add(content);
            if (ShowFooter)
                popup.Children.Add(CloseButton("ACCEPT", owner));
            Content = popup;
        }

        static Button CloseButton(string text, SfPopupLayout owner)
        {
            var button = new Button { Text = text };
            button.Clicked += (s, e) => owner.IsOpen = false;
            return button;
        }
    }

    [ContentProperty(nameof(Content))]
    public class SfPopupLayout : Grid
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfPopupLayout),
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).OnContentChanged((View)o, (View)n));
        public static readonly BindableProperty PopupViewProperty = BindableProperty.Create(nameof(PopupView), typeof(PopupView), typeof(SfPopupLayout),
            defaultValueCreator: b => new PopupView(), propertyChanged: (b, o, n) => ((SfPopupLayout)b).OnPopupViewChanged((PopupView)o));
        public static readonly BindableProperty IsOpenProperty = Bp.Create<SfPopupLayout, bool>(nameof(IsOpen), false, l => l.OnIsOpenChanged(), BindingMode.TwoWay);
        /// <summary>
        /// Only stored: a tap outside the popup never closes it here, while Syncfusion closes the
        /// popup on such a tap when StaysOpen is false.
        /// </summary>
        public static readonly BindableProperty StaysOpenProperty = Bp.Create<SfPopupLayout, bool>(nameof(StaysOpen));

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public PopupView PopupView { get => (PopupView)GetValue(PopupViewProperty); set => SetValue(PopupViewProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
        public bool StaysOpen { get => (bool)GetValue(StaysOpenProperty); set => SetValue(StaysOpenProperty, value); }

        public event EventHandler Closed;

        /// <summary>Opens the popup at (x, y); the launcher's screen has no positions, so it just opens.</summary>
        public void Show(double x, double y) => IsOpen = true;

        void OnContentChanged(View oldContent, View newContent)
        {
            if (oldContent != null)
                Children.Remove(oldContent);
            if (newContent != null)
                Children.Insert(0, newContent);
        }

        void OnPopupViewChanged(PopupView oldView)
        {
            if (oldView != null && Children.Remove(oldView))
                OnIsOpenChanged();
            SetInheritedBindingContext(PopupView, BindingContext);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (!Children.Contains(PopupView))
                SetInheritedBindingContext(PopupView, BindingContext);
        }

        void OnIsOpenChanged()
        {
            var popup = PopupView;
            if (IsOpen && !Children.Contains(popup))
            {
                popup.Build(this);
                Children.Add(popup);
            }
            else if (!IsOpen && Children.Remove(popup))
            {
                popup.Content = null;
                Closed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
