/*
 * Builds, in code, the row template for a personal-seal list entry and looks up the styling
 * resources it needs. LoadDataTemplate creates a ViewCell holding a rounded SfBorder. Inside the
 * border is a horizontal StackLayout with a seal image, a title and a forward-arrow glyph. Colors,
 * the glyph and its font family come through FindResource, which checks the elements in
 * parentValues before the application-wide resources.
 */
using System.Linq;
using Syncfusion.XForms.Border;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
        private sealed partial class PersonSealCell
        {
            /// <summary>
            /// Returns a newly built ViewCell on each call; only the image is data-bound, while the
            /// title and arrow are fixed.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var cell = new ViewCell();

                var border = new SfBorder
                {
                    HeightRequest = 88d,
                    Margin = new Thickness(0d, 10d),
                    Padding = new Thickness(0d),
                    BackgroundColor = (Color)FindResource("Gray-White"),
                    BorderColor = Color.Transparent,
                    BorderWidth = 0d,
                    CornerRadius = new Thickness(15d)
                };

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                var sealImage = new Image
                {
                    WidthRequest = 64d,
                    HeightRequest = 64d,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10d)
                };
                // The path is resolved against the cell's BindingContext, so each bound item
                // supplies its own Uri.
                sealImage.SetBinding(Image.SourceProperty, "Uri");
                row.Children.Add(sealImage);

                // FillAndExpand takes the width left over by the 64-unit image and the arrow,
                // which pushes the arrow to the row's right edge.
                var titleLabel = new Label
                {
                    Text = "个人印章",
                    FontSize = 16d,
                    TextColor = (Color)FindResource("Gray-Black"),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(10d)
                };
                row.Children.Add(titleLabel);

                var arrowLabel = new Label
                {
                    Text = (string)FindResource("Forward"),
                    FontSize = 16d,
                    TextColor = (Color)FindResource("Gray-500"),
                    FontFamily = (string)FindResource("IconFonts"),
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10d)
                };
                row.Children.Add(arrowLabel);

                border.Content = row;
                cell.View = border;
                return cell;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    // Entries that are not VisualElement are skipped, and the first element in
                    // enumeration order whose Resources hold the key wins.
                    foreach (var parent in parentValues.OfType<VisualElement>())
                    {
                        if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                        {
                            return value;
                        }
                    }
                }

                // Stays null when there is no current application or the key is absent everywhere,
                // so callers receive null.
                object appValue = null;
                if (Application.Current != null && Application.Current.Resources != null)
                {
                    Application.Current.Resources.TryGetValue(key, out appValue);
                }
                return appValue;
            }
        }
    }
}
