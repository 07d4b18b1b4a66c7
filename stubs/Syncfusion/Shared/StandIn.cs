// Shared by the Syncfusion stand-ins (compiled into each of their assemblies): a one-line
// BindableProperty maker, a tappable row for the launcher's finger, and building a view from an
// item template (a DataTemplateSelector and a ViewCell root included).
using System;
using Stubs.Device;
using Xamarin.Forms;

namespace Syncfusion.StandIn
{
    internal static class Bp
    {
        public static BindableProperty Create<TOwner, T>(string name, T defaultValue = default, Action<TOwner> changed = null,
            BindingMode mode = BindingMode.OneWay) where TOwner : BindableObject
        {
            return BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue, mode,
                propertyChanged: changed == null ? null : (BindableProperty.BindingPropertyChangedDelegate)((b, o, n) => changed((TOwner)b)));
        }
    }

    /// <summary>A row, header or button face the launcher can tap.</summary>
    internal class TapView : ContentView, ITappable
    {
        public Action Tapped;

        public TapView(View content = null, Action tapped = null)
        {
            Content = content;
            Tapped = tapped;
        }

        public void Tap()
        {
            if (IsEnabled)
                Tapped?.Invoke();
        }
    }

    internal static class Templates
    {
        public static View Build(DataTemplate template, object item, BindableObject container)
        {
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(item, container);
            var content = template?.CreateContent();
            if (content is ViewCell cell)
            {
                var view = cell.View;
                cell.View = null;
                return view;
            }
            return content as View;
        }
    }
}
