// Stand-in for Syncfusion's SfListView: builds one view per item of ItemsSource from ItemTemplate
// (or its DataTemplateSelector), grouped by DataSource's GroupDescriptors, with header, footer and
// a load-more row, and re-builds them when the collection changes. Each row is tappable (ItemTapped,
// TapCommand, selection and SelectionChanged); the load-more row runs LoadMoreCommand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Syncfusion.StandIn;
using Xamarin.Forms;
using DataSourceType = Syncfusion.DataSource.DataSource;
using GroupResult = Syncfusion.DataSource.GroupResult;

namespace Syncfusion.ListView.XForms
{
    public class SfListView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView),
            propertyChanged: (b, o, n) => ((SfListView)b).OnSourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(DataSourceType), typeof(SfListView),
            propertyChanged: (b, o, n) => ((SfListView)b).OnDataSourceChanged((DataSourceType)o, (DataSourceType)n));
        public static readonly BindableProperty ItemTemplateProperty = Bp.Create<SfListView, DataTemplate>(nameof(ItemTemplate), null, l => l.Refresh());
        public static readonly BindableProperty HeaderTemplateProperty = Bp.Create<SfListView, DataTemplate>(nameof(HeaderTemplate), null, l => l.Refresh());
        public static readonly BindableProperty FooterTemplateProperty = Bp.Create<SfListView, DataTemplate>(nameof(FooterTemplate), null, l => l.Refresh());
        public static readonly BindableProperty GroupHeaderTemplateProperty = Bp.Create<SfListView, DataTemplate>(nameof(GroupHeaderTemplate), null, l => l.Refresh());
        public static readonly BindableProperty LayoutManagerProperty = BindableProperty.Create(nameof(LayoutManager), typeof(LayoutBase), typeof(SfListView),
            defaultValueCreator: b => new LinearLayout());
        public static readonly BindableProperty AutoFitModeProperty = Bp.Create<SfListView, AutoFitMode>(nameof(AutoFitMode));
        public static readonly BindableProperty SelectionModeProperty = Bp.Create<SfListView, SelectionMode>(nameof(SelectionMode), SelectionMode.Single);
        public static readonly BindableProperty SelectionGestureProperty = Bp.Create<SfListView, TouchGesture>(nameof(SelectionGesture));
        public static readonly BindableProperty SelectionBackgroundColorProperty = Bp.Create<SfListView, Color>(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty SelectedItemProperty = Bp.Create<SfListView, object>(nameof(SelectedItem), null, null, BindingMode.TwoWay);
        public static readonly BindableProperty ItemSizeProperty = Bp.Create<SfListView, double>(nameof(ItemSize), 40d);
        public static readonly BindableProperty ItemSpacingProperty = Bp.Create<SfListView, Thickness>(nameof(ItemSpacing), default, l => l.Refresh());
        public static readonly BindableProperty IsScrollBarVisibleProperty = Bp.Create<SfListView, bool>(nameof(IsScrollBarVisible), true);
        public static readonly BindableProperty IsStickyFooterProperty = Bp.Create<SfListView, bool>(nameof(IsStickyFooter));
        public static readonly BindableProperty IsStickyGroupHeaderProperty = Bp.Create<SfListView, bool>(nameof(IsStickyGroupHeader));
        public static readonly BindableProperty AllowGroupExpandCollapseProperty = Bp.Create<SfListView, bool>(nameof(AllowGroupExpandCollapse));
        public static readonly BindableProperty AllowSwipingProperty = Bp.Create<SfListView, bool>(nameof(AllowSwiping));
        public static readonly BindableProperty FocusBorderThicknessProperty = Bp.Create<SfListView, Thickness>(nameof(FocusBorderThickness));
        public static readonly BindableProperty IsBusyProperty = Bp.Create<SfListView, bool>(nameof(IsBusy), false, l => l.ShowBusy());
        public static readonly BindableProperty LoadMoreOptionProperty = Bp.Create<SfListView, LoadMoreOption>(nameof(LoadMoreOption), LoadMoreOption.None, l => l.Refresh());
        public static readonly BindableProperty LoadMorePositionProperty = Bp.Create<SfListView, LoadMorePosition>(nameof(LoadMorePosition), LoadMorePosition.Bottom, l => l.Refresh());
        public static readonly BindableProperty LoadMoreCommandProperty = Bp.Create<SfListView, ICommand>(nameof(LoadMoreCommand));
        public static readonly BindableProperty LoadMoreCommandParameterProperty = Bp.Create<SfListView, object>(nameof(LoadMoreCommandParameter));
        public static readonly BindableProperty TapCommandProperty = Bp.Create<SfListView, ICommand>(nameof(TapCommand));

        readonly HashSet<object> collapsedGroups = new HashSet<object>();
        Label loadMoreLabel;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataSourceType DataSource { get => (DataSourceType)GetValue(DataSourceProperty); set => SetValue(DataSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public DataTemplate FooterTemplate { get => (DataTemplate)GetValue(FooterTemplateProperty); set => SetValue(FooterTemplateProperty, value); }
        public DataTemplate GroupHeaderTemplate { get => (DataTemplate)GetValue(GroupHeaderTemplateProperty); set => SetValue(GroupHeaderTemplateProperty, value); }
        public LayoutBase LayoutManager { get => (LayoutBase)GetValue(LayoutManagerProperty); set => SetValue(LayoutManagerProperty, value); }
        public AutoFitMode AutoFitMode { get => (AutoFitMode)GetValue(AutoFitModeProperty); set => SetValue(AutoFitModeProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public TouchGesture SelectionGesture { get => (TouchGesture)GetValue(SelectionGestureProperty); set => SetValue(SelectionGestureProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
        public Thickness ItemSpacing { get => (Thickness)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
        public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
        public bool IsStickyFooter { get => (bool)GetValue(IsStickyFooterProperty); set => SetValue(IsStickyFooterProperty, value); }
        public bool IsStickyGroupHeader { get => (bool)GetValue(IsStickyGroupHeaderProperty); set => SetValue(IsStickyGroupHeaderProperty, value); }
        public bool AllowGroupExpandCollapse { get => (bool)GetValue(AllowGroupExpandCollapseProperty); set => SetValue(AllowGroupExpandCollapseProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }
        public Thickness FocusBorderThickness { get => (Thickness)GetValue(FocusBorderThicknessProperty); set => SetValue(FocusBorderThicknessProperty, value); }
        public bool IsBusy { get => (bool)GetValue(IsBusyProperty); set => SetValue(IsBusyProperty, value); }
        public LoadMoreOption LoadMoreOption { get => (LoadMoreOption)GetValue(LoadMoreOptionProperty); set => SetValue(LoadMoreOptionProperty, value); }
        public LoadMorePosition LoadMorePosition { get => (LoadMorePosition)GetValue(LoadMorePositionProperty); set => SetValue(LoadMorePositionProperty, value); }
        public ICommand LoadMoreCommand { get => (ICommand)GetValue(LoadMoreCommandProperty); set => SetValue(LoadMoreCommandProperty, value); }
        public object LoadMoreCommandParameter { get => GetValue(LoadMoreCommandParameterProperty); set => SetValue(LoadMoreCommandParameterProperty, value); }
        public ICommand TapCommand { get => (ICommand)GetValue(TapCommandProperty); set => SetValue(TapCommandProperty, value); }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        /// <summary>Every row is on the launcher's screen at once, so there is nothing to scroll.</summary>
        public void ScrollTo(double offset, bool disableAnimation)
        {
        }

        void OnSourceChanged(INotifyCollectionChanged oldSource, INotifyCollectionChanged newSource)
        {
            if (oldSource != null)
                oldSource.CollectionChanged -= OnCollectionChanged;
            if (newSource != null)
                newSource.CollectionChanged += OnCollectionChanged;
            SelectedItems.Clear();
            Refresh();
        }

        void OnDataSourceChanged(DataSourceType oldSource, DataSourceType newSource)
        {
            if (oldSource != null)
                oldSource.GroupDescriptors.CollectionChanged -= OnCollectionChanged;
            if (newSource != null)
                newSource.GroupDescriptors.CollectionChanged += OnCollectionChanged;
            Refresh();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        void Refresh()
        {
            // Rows are stacked in one column whatever LayoutManager holds, so a GridLayout's
            // SpanCount has no effect here, unlike the real list, which lays items out in that
            // many columns.
            var rows = new StackLayout { Spacing = 0 };
            // Any option other than None gives a row that loads only when tapped; the real list's
            // Auto and AutoOnScroll options load without a tap, which this stub never does.
            var loadMore = LoadMoreOption != LoadMoreOption.None;
            if (HeaderTemplate != null)
                rows.Children.Add(Templates.Build(HeaderTemplate, null, this));
            if (loadMore && LoadMorePosition == LoadMorePosition.Top)
                rows.Children.Add(LoadMoreRow());
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (DataSource != null && DataSource.GroupDescriptors.Count > 0)
            {
                DataSource.Source = items;
                foreach (var group in DataSource.Groups)
                {
                    group.IsExpand = !collapsedGroups.Contains(group.Key);
                    var header = Templates.Build(GroupHeaderTemplate, group, this) ?? new Label { Text = group.Key?.ToString() };
                    rows.Children.Add(new TapView(header, () => OnGroupTapped(group)) { BindingContext = group });
                    if (group.IsExpand)
                        foreach (var item in group.Items)
                            rows.Children.Add(ItemRow(item));
                }
            }
            else
            {
                foreach (var item in items)
                    rows.Children.Add(ItemRow(item));
            }
            if (loadMore && LoadMorePosition == LoadMorePosition.Bottom)
                rows.Children.Add(LoadMoreRow());
            if (FooterTemplate != null)
                rows.Children.Add(Templates.Build(FooterTemplate, null, this));
            Content = rows;
        }

        /// <summary>
        /// Each row takes its template's own height: ItemSize and AutoFitMode are kept but never
        /// applied, unlike the real list, where ItemSize sets the row height unless AutoFitMode
        /// lets the content size it.
        /// </summary>
        View ItemRow(object item)
        {
            var view = Templates.Build(ItemTemplate, item, this) ?? new Label { Text = item?.ToString() };
            return new TapView(view, () => OnItemTapped(item)) { BindingContext = item, Margin = ItemSpacing };
        }

        View LoadMoreRow()
        {
            loadMoreLabel = new Label();
            ShowBusy();
            return new TapView(loadMoreLabel, OnLoadMoreTapped);
        }

        void ShowBusy()
        {
            if (loadMoreLabel != null)
                loadMoreLabel.Text = IsBusy ? "正在加载…" : "加载更多";
        }

        void OnItemTapped(object item)
        {
            var args = new ItemTappedEventArgs(item, ItemType.Record);
            ItemTapped?.Invoke(this, args);
            if (TapCommand?.CanExecute(args) == true)
                TapCommand.Execute(args);
            // Only a tap reaches this stub, so a SelectionGesture of DoubleTap or Hold never
            // selects anything here; SelectionBackgroundColor is not drawn on the selected row
            // either, unlike the real list.
            if (SelectionGesture == TouchGesture.Tap)
                Select(item);
        }

        void OnGroupTapped(GroupResult group)
        {
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(group, ItemType.GroupHeader));
            if (!AllowGroupExpandCollapse)
                return;
            if (!collapsedGroups.Remove(group.Key))
                collapsedGroups.Add(group.Key);
            Refresh();
        }

        void OnLoadMoreTapped()
        {
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, ItemType.LoadMore));
            if (LoadMoreCommand?.CanExecute(LoadMoreCommandParameter) == true)
                LoadMoreCommand.Execute(LoadMoreCommandParameter);
        }

        /// <summary>Selection as SelectionMode says; None keeps nothing selected and raises nothing.</summary>
        void Select(object item)
        {
            var added = new List<object>();
            var removed = new List<object>();
            var selected = SelectedItems.Contains(item);
            if (SelectionMode == SelectionMode.None || (SelectionMode == SelectionMode.Single && selected))
                return;
            if (selected)
                removed.Add(item);
            else
                added.Add(item);
            if (SelectionMode != SelectionMode.Multiple && !selected)
                removed.AddRange(SelectedItems);
            foreach (var r in removed)
                SelectedItems.Remove(r);
            foreach (var a in added)
                SelectedItems.Add(a);
            SelectedItem = SelectedItems.LastOrDefault();
            SelectionChanged?.Invoke(this, new ItemSelectionChangedEventArgs(added, removed));
        }
    }
}
