// Stand-ins for Syncfusion's SfCheckBox, SfRadioButton and SfRadioGroupKey: a label with the Text
// and a checked state the launcher toggles; checking a radio button unchecks the others of its group.
using System;
using System.Collections.Generic;
using Stubs.Device;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class SfCheckBox : ContentView, ICheckable
    {
        public static readonly BindableProperty IsCheckedProperty = Bp.Create<SfCheckBox, bool>(nameof(IsChecked), false, b => b.OnCheckedChanged(), BindingMode.TwoWay);
        public static readonly BindableProperty TextProperty = Bp.Create<SfCheckBox, string>(nameof(Text), null, b => b.label.Text = b.Text);
        public static readonly BindableProperty FontSizeProperty = Bp.Create<SfCheckBox, double>(nameof(FontSize), -1d, b => b.label.FontSize = b.FontSize);

        readonly Label label = new Label();

        public SfCheckBox()
        {
            // Only the label is shown and no box or check mark is drawn, so IsChecked has no
            // visible effect, unlike Syncfusion's SfCheckBox, which draws both.
            Content = label;
        }

        public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

        protected virtual void OnCheckedChanged()
        {
        }
    }

    public class SfRadioButton : SfCheckBox
    {
        public static readonly BindableProperty GroupKeyProperty = Bp.Create<SfRadioButton, SfRadioGroupKey>(nameof(GroupKey), null, b => b.GroupKey?.Join(b));

        public SfRadioGroupKey GroupKey { get => (SfRadioGroupKey)GetValue(GroupKeyProperty); set => SetValue(GroupKeyProperty, value); }

        protected override void OnCheckedChanged()
        {
            if (IsChecked)
                GroupKey?.CheckedOnly(this);
        }
    }

    public class SfRadioGroupKey
    {
        readonly List<WeakReference<SfRadioButton>> buttons = new List<WeakReference<SfRadioButton>>();

        internal void Join(SfRadioButton button)
        {
            buttons.RemoveAll(r => !r.TryGetTarget(out _));
            buttons.Add(new WeakReference<SfRadioButton>(button));
            if (button.IsChecked)
                CheckedOnly(button);
        }

        internal void CheckedOnly(SfRadioButton button)
        {
            foreach (var r in buttons.ToArray())
                if (r.TryGetTarget(out var other) && other != button && other.GroupKey == this)
                    other.IsChecked = false;
        }
    }
}
