// Stand-in for Syncfusion's SfComboBox: shows its CustomView, or its Text / Watermark; the launcher
// picks from ComboBoxSource (`pick N I`), which selects the item, raises SelectionChanged with it as
// Value, then DropDownClosed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Stubs.Device;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class DropDownButtonSettings : BindableObject
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }

    public class SfComboBox : ContentView, IPickable
    {
        public static readonly BindableProperty ComboBoxSourceProperty = Bp.Create<SfComboBox, IEnumerable>(nameof(ComboBoxSource));
        public static readonly BindableProperty DisplayMemberPathProperty = Bp.Create<SfComboBox, string>(nameof(DisplayMemberPath));
        public static readonly BindableProperty SelectedItemProperty = Bp.Create<SfComboBox, object>(nameof(SelectedItem), null, c => c.OnSelectedItemChanged(), BindingMode.TwoWay);
        public static readonly BindableProperty TextProperty = Bp.Create<SfComboBox, string>(nameof(Text), null, c => c.ShowText(), BindingMode.TwoWay);
        public static readonly BindableProperty WatermarkProperty = Bp.Create<SfComboBox, string>(nameof(Watermark), null, c => c.ShowText());
        public static readonly BindableProperty CustomViewProperty = Bp.Create<SfComboBox, View>(nameof(CustomView), null, c => c.Content = c.CustomView ?? c.label);
        public static readonly BindableProperty TextSizeProperty = Bp.Create<SfComboBox, double>(nameof(TextSize), 14d);
        public static readonly BindableProperty DropDownTextSizeProperty = Bp.Create<SfComboBox, double>(nameof(DropDownTextSize), 14d);
        public static readonly BindableProperty BorderColorProperty = Bp.Create<SfComboBox, Color>(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty ShowBorderProperty = Bp.Create<SfComboBox, bool>(nameof(ShowBorder), true);
        public static readonly BindableProperty DropDownBorderColorProperty = Bp.Create<SfComboBox, Color>(nameof(DropDownBorderColor), Color.Default);
        public static readonly BindableProperty SelectedDropDownItemColorProperty = Bp.Create<SfComboBox, Color>(nameof(SelectedDropDownItemColor), Color.Default);
        public static readonly BindableProperty DropDownButtonSettingsProperty = Bp.Create<SfComboBox, DropDownButtonSettings>(nameof(DropDownButtonSettings));

        readonly Label label = new Label();

        public SfComboBox()
        {
            Content = label;
        }

        public IEnumerable ComboBoxSource { get => (IEnumerable)GetValue(ComboBoxSourceProperty); set => SetValue(ComboBoxSourceProperty, value); }
        public string DisplayMemberPath { get => (string)GetValue(DisplayMemberPathProperty); set => SetValue(DisplayMemberPathProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Watermark { get => (string)GetValue(WatermarkProperty); set => SetValue(WatermarkProperty, value); }
        public View CustomView { get => (View)GetValue(CustomViewProperty); set => SetValue(CustomViewProperty, value); }
        public double TextSize { get => (double)GetValue(TextSizeProperty); set => SetValue(TextSizeProperty, value); }
        public double DropDownTextSize { get => (double)GetValue(DropDownTextSizeProperty); set => SetValue(DropDownTextSizeProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public bool ShowBorder { get => (bool)GetValue(ShowBorderProperty); set => SetValue(ShowBorderProperty, value); }
        public Color DropDownBorderColor { get => (Color)GetValue(DropDownBorderColorProperty); set => SetValue(DropDownBorderColorProperty, value); }
        public Color SelectedDropDownItemColor { get => (Color)GetValue(SelectedDropDownItemColorProperty); set => SetValue(SelectedDropDownItemColorProperty, value); }
        public DropDownButtonSettings DropDownButtonSettings { get => (DropDownButtonSettings)GetValue(DropDownButtonSettingsProperty); set => SetValue(DropDownButtonSettingsProperty, value); }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public event EventHandler DropDownClosed;

        public IList<string> Choices => Items.Select(Display).ToList();

        /// <summary>
        /// Stands in for choosing from the drop-down, which this stub never opens: SelectionChanged
        /// comes from OnSelectedItemChanged before DropDownClosed is raised here, and an index
        /// outside ComboBoxSource throws from the list indexer.
        /// </summary>
        public void Pick(int index)
        {
            SelectedItem = Items[index];
            DropDownClosed?.Invoke(this, EventArgs.Empty);
        }

        List<object> Items => ComboBoxSource?.Cast<object>().ToList() ?? new List<object>();

        string Display(object item)
        {
            var value = string.IsNullOrEmpty(DisplayMemberPath) ? item : item?.GetType().GetProperty(DisplayMemberPath)?.GetValue(item);
            return value?.ToString();
        }

        /// <summary>Selecting an item shows it and raises SelectionChanged; clearing the selection raises nothing.</summary>
        void OnSelectedItemChanged()
        {
            if (SelectedItem == null)
                return;
            Text = Display(SelectedItem);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(SelectedItem));
        }

        void ShowText() => label.Text = string.IsNullOrEmpty(Text) ? Watermark : Text;
    }
}
