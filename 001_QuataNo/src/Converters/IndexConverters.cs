/*
 * Colors list rows by their position and emphasizes rows by a K value. IndexToColorConverter finds
 * the bound item's index in the list view passed as the parameter. It then picks the even or odd
 * color from virtual properties, which the subclasses override. KConverter reduces K to one
 * emphasized flag and passes it to an abstract overload that each subclass maps to a font
 * attribute, a size or a color.
 */
using System;
using System.Globalization;
using System.Linq;
using QuataNo.Models.DataModel;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace QuataNo.Converters
{
    /// <summary>
    /// 列表行按序号隔行着色；参数为该列表（SfListView）。
    /// </summary>
    public class IndexToColorConverter : IValueConverter
    {
        protected virtual Color EvenColor => Color.White;
        protected virtual Color OddColor => Color.FromHex("#F2F6FC");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = (parameter as SfListView)?.ItemsSource;
            // The items are copied into a list on every call and searched with IndexOf. A
            // parameter that isn't an SfListView gives index 0, so the even color. An item that
            // isn't found gives -1, and -1 % 2 is -1, so it gets the odd color. Example: the third
            // item has index 2, so it gets the even color.
            var index = items?.Cast<object>().ToList().IndexOf(value) ?? 0;
            return index % 2 == 0 ? EvenColor : OddColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 行内明细区域的颜色，比行本身浅一级。
    /// </summary>
    public class IndexToColorConverter2 : IndexToColorConverter
    {
        protected override Color EvenColor => Color.FromHex("#FAFAFA");
        protected override Color OddColor => Color.FromHex("#F8FAFE");
    }

    public class IndexToColorConverter_bak : IndexToColorConverter
    {
    }

    public class IndexToColorConverter_bak2 : IndexToColorConverter2
    {
    }

    public class IndexToGroupColorConverter : IndexToColorConverter
    {
        protected override Color EvenColor => Color.FromHex("#E3F0FE");
        protected override Color OddColor => Color.FromHex("#D6E8FD");
    }

    /// <summary>
    /// 按分组明细的 K 值（参数为显示 K 的 Label）区分：K 大于 0 的行突出显示。
    /// </summary>
    public abstract class KConverter : IValueConverter
    {
        protected abstract object Convert(bool emphasized);

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int k;
            // A Group supplies K directly; otherwise the label's text is parsed, and a failed
            // parse leaves k at 0, so the row is not emphasized.
            if (value is Group g)
                k = g.K;
            else
                int.TryParse((parameter as Label)?.Text, out k);
            return Convert(k > 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class KtoFontAttributeConverter : KConverter
    {
        protected override object Convert(bool emphasized) => emphasized ? FontAttributes.Bold : FontAttributes.None;
    }

    public class KtoFontSizeConverter : KConverter
    {
        protected override object Convert(bool emphasized) => emphasized ? 16d : 14d;
    }

    public class KtoTextColorConverter : KConverter
    {
        protected override object Convert(bool emphasized) => emphasized ? Color.FromHex("#0A47E4") : Color.Black;
    }
}
