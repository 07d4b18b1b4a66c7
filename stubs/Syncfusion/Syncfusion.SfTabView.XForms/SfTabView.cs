// Stand-in for Syncfusion's SfTabView and SfTabItem: a row of tappable headers (HeaderContent, or the
// Title) above the selected item's Content; tapping a header selects it and raises SelectionChanged.
using System;
using System.Collections.ObjectModel;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    public enum TabDisplayMode { Text, Image, ImageWithText, NoHeader }

    public class SelectionChangedEventArgs : EventArgs
    {
        public int Index { get; internal set; }
    }

    public class SfTabItem : BindableObject
    {
        public static readonly BindableProperty TitleProperty = Bp.Create<SfTabItem, string>(nameof(Title));
        /// <summary>
        /// Only stored: selected headers are not coloured here, as they are in Syncfusion.
        /// </summary>
        public static readonly BindableProperty SelectionColorProperty = Bp.Create<SfTabItem, Color>(nameof(SelectionColor), Color.Default);
        public static readonly BindableProperty HeaderContentProperty = Bp.Create<SfTabItem, View>(nameof(HeaderContent));
        public static readonly BindableProperty ContentProperty = Bp.Create<SfTabItem, View>(nameof(Content));

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Color SelectionColor { get => (Color)GetValue(SelectionColorProperty); set => SetValue(SelectionColorProperty, value); }
        public View HeaderContent { get => (View)GetValue(HeaderContentProperty); set => SetValue(HeaderContentProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    public class TabItemCollection : ObservableCollection<SfTabItem>
    {
    }

    public class SfTabView : ContentView
    {
        public static readonly BindableProperty SelectedIndexProperty = Bp.Create<SfTabView, int>(nameof(SelectedIndex), 0, t => t.OnSelected(), BindingMode.TwoWay);
        /// <summary>
        /// Only stored: every header is always shown in one row here, while Syncfusion shows this
        /// many at a time.
        /// </summary>
        public static readonly BindableProperty VisibleHeaderCountProperty = Bp.Create<SfTabView, int>(nameof(VisibleHeaderCount), -1);
        /// <summary>
        /// Only stored: NoHeader still shows the headers here, unlike Syncfusion, which hides them.
        /// </summary>
        public static readonly BindableProperty DisplayModeProperty = Bp.Create<SfTabView, TabDisplayMode>(nameof(DisplayMode));
        /// <summary>
        /// Only stored: swiping never changes tabs here; only tapping a header does, while
        /// Syncfusion also changes tabs on a swipe when this is true.
        /// </summary>
        public static readonly BindableProperty EnableSwipingProperty = Bp.Create<SfTabView, bool>(nameof(EnableSwiping), true);

        readonly StackLayout headers = new StackLayout { Orientation = StackOrientation.Horizontal };
        readonly ContentView page = new ContentView();

        public SfTabView()
        {
            Content = new StackLayout { Children = { headers, page } };
            Items.CollectionChanged += (s, e) => ShowTabs();
        }

        public TabItemCollection Items { get; } = new TabItemCollection();
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public int VisibleHeaderCount { get => (int)GetValue(VisibleHeaderCountProperty); set => SetValue(VisibleHeaderCountProperty, value); }
        public TabDisplayMode DisplayMode { get => (TabDisplayMode)GetValue(DisplayModeProperty); set => SetValue(DisplayModeProperty, value); }
        public bool EnableSwiping { get => (bool)GetValue(EnableSwipingProperty); set => SetValue(EnableSwipingProperty, value); }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        void ShowTabs()
        {
            headers.Children.Clear();
            for (var i = 0; i < Items.Count; i++)
            {
                var index = i;
                headers.Children.Add(new TapView(Items[i].HeaderContent ?? new Label { Text = Items[i].Title }, () => SelectedIndex = index));
            }
            page.Content = SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex].Content : null;
        }

        void OnSelected()
        {
            ShowTabs();
            if (SelectedIndex >= 0 && SelectedIndex < Items.Count)
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs { Index = SelectedIndex });
        }
    }
}
