// Stand-in for Syncfusion's SfDataGrid: a header row and one row per item of ItemsSource, a cell per
// column showing the item's property named by MappingName. A cell of an editable column is an
// Entry: its Completed makes the row current (SelectedItem), raises CurrentCellEndEdit with the old
// and new values, then writes the new value back to the item.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public class SfDataGrid : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfDataGrid),
            propertyChanged: (b, o, n) => ((SfDataGrid)b).OnSourceChanged(o as INotifyCollectionChanged, n as INotifyCollectionChanged));
        public static readonly BindableProperty SelectedItemProperty = Bp.Create<SfDataGrid, object>(nameof(SelectedItem), null, null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionModeProperty = Bp.Create<SfDataGrid, SelectionMode>(nameof(SelectionMode));
        public static readonly BindableProperty GridStyleProperty = Bp.Create<SfDataGrid, DataGridStyle>(nameof(GridStyle));
        public static readonly BindableProperty HeaderRowHeightProperty = Bp.Create<SfDataGrid, double>(nameof(HeaderRowHeight), 40d, g => g.Refresh());
        public static readonly BindableProperty AllowDiagonalScrollingProperty = Bp.Create<SfDataGrid, bool>(nameof(AllowDiagonalScrolling));
        public static readonly BindableProperty AutoExpandGroupsProperty = Bp.Create<SfDataGrid, bool>(nameof(AutoExpandGroups));
        public static readonly BindableProperty AllowGroupExpandCollapseProperty = Bp.Create<SfDataGrid, bool>(nameof(AllowGroupExpandCollapse));
        public static readonly BindableProperty NavigationModeProperty = Bp.Create<SfDataGrid, NavigationMode>(nameof(NavigationMode));
        public static readonly BindableProperty EditTapActionProperty = Bp.Create<SfDataGrid, EditTapAction>(nameof(EditTapAction), EditTapAction.OnDoubleTap);
        public static readonly BindableProperty AllowKeyboardNavigationProperty = Bp.Create<SfDataGrid, bool>(nameof(AllowKeyboardNavigation), true);
        public static readonly BindableProperty EditorSelectionBehaviorProperty = Bp.Create<SfDataGrid, EditorSelectionBehavior>(nameof(EditorSelectionBehavior));
        public static readonly BindableProperty AutoGenerateColumnsProperty = Bp.Create<SfDataGrid, bool>(nameof(AutoGenerateColumns), true);

        public SfDataGrid()
        {
            Columns.CollectionChanged += (s, e) =>
            {
                foreach (GridColumn column in e.NewItems ?? new GridColumn[0])
                {
                    SetInheritedBindingContext(column, BindingContext);
                    column.PropertyChanged += (c, p) => Refresh();
                }
                Refresh();
            };
        }

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public DataGridStyle GridStyle { get => (DataGridStyle)GetValue(GridStyleProperty); set => SetValue(GridStyleProperty, value); }
        public double HeaderRowHeight { get => (double)GetValue(HeaderRowHeightProperty); set => SetValue(HeaderRowHeightProperty, value); }
        public bool AllowDiagonalScrolling { get => (bool)GetValue(AllowDiagonalScrollingProperty); set => SetValue(AllowDiagonalScrollingProperty, value); }
        public bool AutoExpandGroups { get => (bool)GetValue(AutoExpandGroupsProperty); set => SetValue(AutoExpandGroupsProperty, value); }
        public bool AllowGroupExpandCollapse { get => (bool)GetValue(AllowGroupExpandCollapseProperty); set => SetValue(AllowGroupExpandCollapseProperty, value); }
        public NavigationMode NavigationMode { get => (NavigationMode)GetValue(NavigationModeProperty); set => SetValue(NavigationModeProperty, value); }
        public EditTapAction EditTapAction { get => (EditTapAction)GetValue(EditTapActionProperty); set => SetValue(EditTapActionProperty, value); }
        public bool AllowKeyboardNavigation { get => (bool)GetValue(AllowKeyboardNavigationProperty); set => SetValue(AllowKeyboardNavigationProperty, value); }
        public EditorSelectionBehavior EditorSelectionBehavior { get => (EditorSelectionBehavior)GetValue(EditorSelectionBehaviorProperty); set => SetValue(EditorSelectionBehaviorProperty, value); }
        public bool AutoGenerateColumns { get => (bool)GetValue(AutoGenerateColumnsProperty); set => SetValue(AutoGenerateColumnsProperty, value); }
        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        public event EventHandler<GridCurrentCellEndEditEventArgs> CurrentCellEndEdit;

        public void ClearSelection() => SelectedItem = null;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            foreach (var column in Columns)
                SetInheritedBindingContext(column, BindingContext);
        }

        void OnSourceChanged(INotifyCollectionChanged oldSource, INotifyCollectionChanged newSource)
        {
            if (oldSource != null)
                oldSource.CollectionChanged -= OnCollectionChanged;
            if (newSource != null)
                newSource.CollectionChanged += OnCollectionChanged;
            Refresh();
        }

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        /// <summary>
        /// Unlike the real grid, which generates columns from the item type while
        /// AutoGenerateColumns is true and draws only the rows in view, this stub shows only the
        /// columns in Columns and rebuilds every row and cell on each source, column or
        /// header-height change.
        /// </summary>
        void Refresh()
        {
            var rows = new StackLayout { Spacing = 0 };
            if (HeaderRowHeight > 0)
            {
                var header = new StackLayout { Orientation = StackOrientation.Horizontal };
                foreach (var column in Columns)
                    header.Children.Add(Templates.Build(column.HeaderTemplate, null, this) ?? new Label { Text = column.HeaderText ?? column.MappingName });
                rows.Children.Add(header);
            }
            foreach (var item in ItemsSource ?? new object[0])
            {
                var row = new StackLayout { Orientation = StackOrientation.Horizontal, BindingContext = item };
                foreach (var column in Columns)
                    row.Children.Add(Cell(column, item));
                rows.Children.Add(row);
            }
            Content = rows;
        }

        GridCell Cell(GridColumn column, object item)
        {
            var cell = new GridCell { Padding = column.Padding, Style = column.CellStyle };
            // An editable cell here is always an Entry, with no tap or double tap needed to start
            // editing as EditTapAction sets in the real grid; the edit ends only when the Entry's
            // Completed fires.
            if (column.AllowEditing)
            {
                var entry = new Entry { Text = Convert.ToString(Value(item, column.MappingName), CultureInfo.CurrentCulture) };
                entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(GridCell.Foreground), source: cell));
                entry.Completed += (s, e) => EndEdit(item, column, entry);
                cell.Content = entry;
            }
            else
            {
                var label = new Label { LineBreakMode = column.LineBreakMode, HorizontalTextAlignment = column.TextAlignment };
                label.SetBinding(Label.TextProperty, new Binding(column.MappingName,
                    stringFormat: string.IsNullOrEmpty(column.Format) ? null : "{0:" + column.Format + "}"));
                label.SetBinding(Label.TextColorProperty, new Binding(nameof(GridCell.Foreground), source: cell));
                cell.Content = label;
            }
            return cell;
        }

        void EndEdit(object item, GridColumn column, Entry entry)
        {
            var property = item?.GetType().GetProperty(column.MappingName);
            var oldValue = property?.GetValue(item);
            object newValue = entry.Text;
            try
            {
                if (property != null)
                    newValue = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.CurrentCulture, entry.Text);
            }
            catch (Exception)
            {
                // Text the column's type can't take is handed on as text and not written back.
                property = null;
            }
            // This is the only place this stub selects a row: tapping a row selects nothing and
            // SelectionMode is never checked, while the real grid selects the tapped row unless
            // SelectionMode is None.
            SelectedItem = item;
            CurrentCellEndEdit?.Invoke(this, new GridCurrentCellEndEditEventArgs(oldValue, newValue));
            if (property?.CanWrite == true)
                property.SetValue(item, newValue);
        }

        static object Value(object item, string name) => item?.GetType().GetProperty(name)?.GetValue(item);
    }
}
