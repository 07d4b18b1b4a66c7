/*
 * Builds the item template for NewConfirmPage rows and a converter that coerces bound values to
 * booleans. Each row shows an item's Name in a bold label, wrapped in a bordered container.
 */
namespace QuataNo.Views.BidOpen
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System;
    using Syncfusion.XForms.ComboBox;
    using Syncfusion.XForms.Border;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\BidOpen\\NewConfirmPage.xaml")]
    public partial class NewConfirmPage : global::Xamarin.Forms.ContentPage
    {
        private DataTemplate CreateNameItemTemplate()
        {
            // The factory runs once per realized item, so each row gets its own label and border
            // instead of sharing one view.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label
                {
                    Margin = new Thickness(10, 0, 0, 0),
                    BackgroundColor = Color.Transparent,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    FontAttributes = FontAttributes.Bold
                };
                nameLabel.SetBinding(Label.TextProperty, "Name");

                // Only the bottom edge has thickness 1, so a light-gray line appears under each
                // name rather than a full box.
                return new SfBorder
                {
                    CornerRadius = new Thickness(10),
                    BorderColor = Color.LightGray,
                    BackgroundColor = Color.Transparent,
                    BorderThickness = new Thickness(0, 0, 0, 1),
                    Padding = new Thickness(5),
                    Content = nameLabel
                };
            });
        }
    }
    public class BooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert.ToBoolean yields false for null or numeric zero and true for other numbers
            // (5 gives true); a string other than True or False throws FormatException.
            return System.Convert.ToBoolean(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Convert.ToBoolean(value);
        }
    }
}
