/*
 * One-way converters that turn bound numbers, strings, focus flags, collections and dates into
 * display text, colors or visibility flags. Only StringToBooleanConverter converts back; every
 * other ConvertBack throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace QuataNo.Converters
{
    /// <summary>
    /// 报价轮次状态：0 未开始，2 正在报价，其余已结束。
    /// </summary>
    public class IntToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-int value becomes -1 and lands in the default branch, so it reads as ended, as
            // do 1 and every status other than 0 and 2.
            switch (value is int i ? i : -1)
            {
                case 0:
                    return "(未开始)";
                case 2:
                    return "(正在报价)";
                default:
                    return "(已结束)";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 保证金为 0 的标段显示为红色。
    /// </summary>
    public class DecimalToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null stays black. Other values go through Convert.ToDecimal with the invariant
            // culture, so 0, 0m or the string "0.00" turn red, and a string that isn't a number
            // throws FormatException.
            return value != null && System.Convert.ToDecimal(value, CultureInfo.InvariantCulture) == 0 ? Color.Red : Color.Black;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 实名认证状态："1" 为已认证。
    /// </summary>
    public class StringToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the exact string "1" counts as verified; null, non-strings and any other text
            // read as unverified.
            return value as string == "1" ? "已认证" : "未认证";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The inverse mapping: the verified label becomes "1", and any other value becomes
            // "0".
            return value as string == "已认证" ? "1" : "0";
        }
    }

    /// <summary>
    /// 有图片（数量大于 0）时显示图标。
    /// </summary>
    public class ImageToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed int above zero shows the icon; other numeric types such as long, and
            // null, give false.
            return value is int count && count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// 输入框失去焦点且内容不是有效手机号时显示提示；参数为该输入框。
    /// </summary>
    public class PhoneCheckConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = (parameter as Entry)?.Text;
            // The bound value is the entry's focus state. The hint shows only when the entry is
            // unfocused and non-empty and its text isn't 11 digits made of 1, then a digit from 3
            // to 9, then nine more digits. For example, "12345678901" fails on its second digit.
            return !(value is bool focused && focused) && !string.IsNullOrEmpty(text) && !Regex.IsMatch(text, @"^1[3-9]\d{9}$");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class RepliesTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? "收起回复" : "展开回复";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class RepliesCountConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Counts any enumerable by iterating it; null or a non-enumerable value shows "(0)".
            var count = (value as IEnumerable)?.Cast<object>().Count() ?? 0;
            return $"({count})";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class DateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Formats a DateTime as year-month-day hour:minute; other values use their own
            // ToString, and null stays null.
            return value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm") : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
