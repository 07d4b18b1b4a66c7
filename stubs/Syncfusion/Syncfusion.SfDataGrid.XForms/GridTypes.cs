// Stand-ins for the columns, cell, style, enums and event arguments of Syncfusion's SfDataGrid.
using System;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.SfDataGrid.XForms
{
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }

    public enum NavigationMode { Row, Cell }

    public enum EditTapAction { OnTap, OnDoubleTap }

    public enum EditorSelectionBehavior { Default, SelectAll }

    public enum ColumnSizer { None, Star, Auto, LastColumnFill, SizeToHeader, SizeToCells }

    public enum GridLinesVisibility { None, Horizontal, Vertical, Both }

    public class GridCurrentCellEndEditEventArgs : EventArgs
    {
        public GridCurrentCellEndEditEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }

    /// <summary>The grid's look; kept, not drawn.</summary>
    public class DataGridStyle
    {
        public virtual GridLinesVisibility GetGridLinesVisibility() => GridLinesVisibility.Horizontal;
        public virtual float GetBorderWidth() => 1F;
        public virtual float GetHeaderBorderWidth() => 1F;
        public virtual Color GetCurrentCellBorderColor() => Color.Default;
        public virtual Color GetSelectionBackgroundColor() => Color.Default;
        public virtual Color GetSelectionForegroundColor() => Color.Default;
    }

    public class GridColumn : BindableObject
    {
        public static readonly BindableProperty MappingNameProperty = Bp.Create<GridColumn, string>(nameof(MappingName));
        public static readonly BindableProperty HeaderTextProperty = Bp.Create<GridColumn, string>(nameof(HeaderText));
        public static readonly BindableProperty HeaderTemplateProperty = Bp.Create<GridColumn, DataTemplate>(nameof(HeaderTemplate));
        /// <summary>
        /// ColumnSizer is only stored: columns get no sizing from it in this stub, while SfDataGrid
        /// sets column widths by it.
        /// </summary>
        public static readonly BindableProperty ColumnSizerProperty = Bp.Create<GridColumn, ColumnSizer>(nameof(ColumnSizer));
        public static readonly BindableProperty LineBreakModeProperty = Bp.Create<GridColumn, LineBreakMode>(nameof(LineBreakMode), LineBreakMode.TailTruncation);
        public static readonly BindableProperty FormatProperty = Bp.Create<GridColumn, string>(nameof(Format));
        public static readonly BindableProperty AllowEditingProperty = Bp.Create<GridColumn, bool>(nameof(AllowEditing));
        public static readonly BindableProperty PaddingProperty = Bp.Create<GridColumn, Thickness>(nameof(Padding));
        public static readonly BindableProperty TextAlignmentProperty = Bp.Create<GridColumn, TextAlignment>(nameof(TextAlignment));
        public static readonly BindableProperty CellStyleProperty = Bp.Create<GridColumn, Style>(nameof(CellStyle));

        public string MappingName { get => (string)GetValue(MappingNameProperty); set => SetValue(MappingNameProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        public DataTemplate HeaderTemplate { get => (DataTemplate)GetValue(HeaderTemplateProperty); set => SetValue(HeaderTemplateProperty, value); }
        public ColumnSizer ColumnSizer { get => (ColumnSizer)GetValue(ColumnSizerProperty); set => SetValue(ColumnSizerProperty, value); }
        public LineBreakMode LineBreakMode { get => (LineBreakMode)GetValue(LineBreakModeProperty); set => SetValue(LineBreakModeProperty, value); }
        public string Format { get => (string)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public bool AllowEditing { get => (bool)GetValue(AllowEditingProperty); set => SetValue(AllowEditingProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public TextAlignment TextAlignment { get => (TextAlignment)GetValue(TextAlignmentProperty); set => SetValue(TextAlignmentProperty, value); }
        public Style CellStyle { get => (Style)GetValue(CellStyleProperty); set => SetValue(CellStyleProperty, value); }
    }

    public class GridTextColumn : GridColumn
    {
    }

    /// <summary>A cell: a label, or an entry while its column is editable.</summary>
    public class GridCell : ContentView
    {
        public static readonly BindableProperty ForegroundProperty = Bp.Create<GridCell, Color>(nameof(Foreground), Color.Default);

        public Color Foreground { get => (Color)GetValue(ForegroundProperty); set => SetValue(ForegroundProperty, value); }
    }
}
