/*
 * Value converters that turn a bound bool into a glyph, a color, a thickness or a flipped bool for
 * XAML bindings. Each one tests the value with the pattern value is bool b && b, so null or any
 * non-bool value takes the false branch. Only BoolToEnableConverter, and SealListConverter through
 * inheritance, convert back; the others throw NotSupportedException and suit one-way bindings
 * only.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace QuataNo.Converters
{
    /// <summary>
    /// 展开（true）/收起（false）的图标字符。
    /// </summary>
    public class BoolToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // True gives the down-pointing glyph; false or a non-bool value gives the
            // right-pointing one.
            return value is bool b && b ? "▼" : "▶";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 已提交的按钮置灰，未提交为蓝色。
    /// </summary>
    public class BoolToBtnColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Parses a hex color on every call: a true value picks the first color, and false or
            // null picks the second.
            return value is bool b && b ? Color.FromHex("#BDBDBD") : Color.FromHex("#0099FF");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 取反：已提交（true）时不可用。
    /// </summary>
    public class BoolToEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Negates the flag: true gives false, while false, null and non-bool values all give
            // true.
            return !(value is bool b && b);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Applies the same negation in reverse, so a two-way binding round-trips: false
            // becomes true and true becomes false.
            return !(value is bool b && b);
        }
    }

    /// <summary>
    /// 列表为空（true）时隐藏列表。
    /// </summary>
    public class SealListConverter : BoolToEnableConverter
    {
    }

    /// <summary>
    /// 有误（true）的数字显示为红色。
    /// </summary>
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true yields red; any other value yields black.
            return value is bool b && b ? Color.Red : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Two-state color for a bool: true picks the first hex color, and every other value picks the
    /// second.
    /// </summary>
    public class BooleanToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? Color.FromHex("#1482F7") : Color.FromHex("#9E9E9E");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Chooses the first hex color when the bound flag is true and the second otherwise;
    /// ConvertBack is unsupported.
    /// </summary>
    public class ErrorPhoneValidationColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? Color.FromHex("#FF4A4A") : Color.FromHex("#1482F7");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class BorderThicknessConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A true flag gives a uniform 1-unit border; anything else gives no border at all.
            return value is bool b && b ? new Thickness(1) : new Thickness(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class FavoriteIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Filled star for true; outline star for false or a non-bool value.
            return value is bool b && b ? "★" : "☆";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 多选列表中选中项的背景色。
    /// </summary>
    public class ListViewMultiSelectionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a selected item (true) gets the hex tint; all others fall back to white.
            return value is bool b && b ? Color.FromHex("#E3F0FE") : Color.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
