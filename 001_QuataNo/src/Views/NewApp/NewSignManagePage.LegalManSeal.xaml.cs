/*
 * Builds in code, not XAML, the view for one row of a seal list. Each row is a rounded card
 * holding a bound image, a fixed bold caption and a trailing arrow glyph. The image comes from the
 * row item's Uri property through data binding. Colours, the glyph and its icon font are read from
 * application resources, so those keys must exist when a row is created.
 */
using System;
using Newtonsoft.Json;
using Plugin.FilePicker;
using Plugin.FilePicker.Abstractions;
using Rg.Plugins.Popup.Services;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
        private object LoadDataTemplate()
        {
            // A new Image is made on every call so each generated cell owns its own view; one
            // shared instance could not be placed in several rows at once.
            var image = new Image
            {
                WidthRequest = 64,
                HeightRequest = 64,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(10)
            };
            // The path resolves against the cell's BindingContext, which is the list item; an item
            // without a Uri property leaves the image blank instead of throwing.
            image.SetBinding(Image.SourceProperty, "Uri");

            // The card height of 88 holds the 64-pixel image plus its 10-pixel margin above and
            // below (64 + 2 × 10 = 84). Each resource lookup below is cast directly, so a missing
            // key or a value of the wrong type fails when the row is built.
            return new ViewCell
            {
                View = new SfBorder
                {
                    HeightRequest = 88,
                    Margin = new Thickness(0, 10),
                    Padding = new Thickness(0),
                    BackgroundColor = (Color)Application.Current.Resources["Gray-White"],
                    BorderColor = Color.Transparent,
                    BorderWidth = 0,
                    CornerRadius = 15,
                    Content = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            image,
                            new Label
                            {
                                Text = "法定代表人章",
                                FontSize = 16,
                                TextColor = (Color)Application.Current.Resources["Gray-Black"],
                                FontAttributes = FontAttributes.Bold,
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.Center,
                                HorizontalTextAlignment = TextAlignment.Start,
                                Margin = new Thickness(10)
                            },
                            new Label
                            {
                                Text = (string)Application.Current.Resources["Forward"],
                                FontSize = 16,
                                TextColor = (Color)Application.Current.Resources["Gray-500"],
                                FontFamily = (string)Application.Current.Resources["IconFonts"],
                                HorizontalOptions = LayoutOptions.End,
                                VerticalOptions = LayoutOptions.Center,
                                Margin = new Thickness(10)
                            }
                        }
                    }
                }
            };
        }
    }
}
