/*
 * Creates the row template used for items on NewConfirmPage and a value converter for boolean
 * bindings. The template pairs a large bold label, whose text comes from each item's Name, with a
 * border. The converter applies the same boolean coercion whether the value flows to the view or
 * back.
 */
namespace QuataNo.Views.BidOpen {
    using System;
    using System.Globalization;
    using Microsoft.CSharp;
    using Xamarin.Forms;
    using Xamarin.Essentials;
    using Xamarin.Forms.Xaml;
    using Xamarin.Forms.Internals;
    using ZXing.Net.Mobile.Forms;
    using Plugin.DeviceInfo;
    using Syncfusion.XForms.ComboBox;
    using Syncfusion.XForms.Border;
    
    
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Views\\BidOpen\\NewConfirmPage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class NewConfirmPage : global::Xamarin.Forms.ContentPage {
        
        private DataTemplate CreateNameItemTemplate() {
            // Passing a factory rather than a view means a fresh label and border are built for
            // every item shown.
            return new DataTemplate(() => {
                var nameLabel = new Label {
                    Margin = new Thickness(10, 0, 0, 0),
                    BackgroundColor = Color.Transparent,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)),
                    FontAttributes = FontAttributes.Bold
                };
                // The Name path is looked up on the item set as the row's BindingContext, not on
                // the page.
                nameLabel.SetBinding(Label.TextProperty, "Name");
                
                // With zero top, left and right thickness, the border renders only as an underline
                // below the label.
                return new SfBorder {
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
    
    public class BooleanConverter : IValueConverter {
        
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Null becomes false, 0 becomes false and 3 becomes true; an unparseable string throws
            // rather than returning false.
            return System.Convert.ToBoolean(value);
        }
        
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // A bool arriving from the view passes through unchanged, since converting a bool to
            // bool returns it as is.
            return System.Convert.ToBoolean(value);
        }
    }
}
