/*
 * Builds in code a card-shaped item template: a shadow frame around a two-column grid of fifteen
 * header/value label pairs. Each pair's row, text and visibility are bound to indexed collections
 * on the item. Before building, LoadDataTemplate fetches the "inverter" converter through
 * FindResource, which searches parentValues in order and then the application resources.
 */
using QuataNo.Renderers;
using Xamarin.Forms;

namespace QuataNo.Views.BidOpen
{
    public partial class NewCBInfoPage : ContentPage
    {
        private sealed partial class HeaderRowsTemplate
        {
            /// <summary>
            /// Objects searched in order for resources; when null, only application resources are
            /// consulted.
            /// </summary>
            internal object[] parentValues;

            private const int FieldCount = 15;

            internal object LoadDataTemplate()
            {
                // If no "inverter" resource exists this is null, and the visibility bindings then
                // carry HeaderVisible values without conversion.
                var inverter = (IValueConverter)FindResource("inverter");

                var frame = new CustomShadowFrame
                {
                    Margin = new Thickness(15, 0, 15, 0),
                    Padding = new Thickness(0),
                    CornerRadius = 10f,
                    HasShadow = false,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Background and border share one dynamic key, so the border blends into the card
                // and follows theme changes.
                frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-White");
                frame.SetDynamicResource(Frame.BorderColorProperty, "Gray-White");
                frame.SetValue(CustomShadowFrame.BorderWidthProperty, 0);

                var grid = new Grid
                {
                    Padding = new Thickness(10),
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                for (int index = 0; index < FieldCount; index++)
                {
                    var header = new Label { HorizontalTextAlignment = TextAlignment.End };
                    Grid.SetColumn(header, 0);
                    // The row comes from the item's RowIndex data, not from the loop index, so the
                    // data decides ordering and two fields may share a row.
                    header.SetBinding(Grid.RowProperty, new Binding($"RowIndex[{index}]"));
                    if (index == 0)
                    {
                        // Only the first header gets this fixed blue colour; the others keep the
                        // default.
                        header.TextColor = Color.FromRgb(46, 100, 189);
                    }
                    header.SetBinding(Label.TextProperty, new Binding($"HeaderShow[{index}]"));
                    // Header 7 is always shown whatever HeaderVisible says, while its value label
                    // below still follows the converted HeaderVisible[7].
                    if (index == 7)
                    {
                        header.IsVisible = true;
                    }
                    else
                    {
                        header.SetBinding(VisualElement.IsVisibleProperty, new Binding($"HeaderVisible[{index}]", converter: inverter));
                    }
                    grid.Children.Add(header);

                    var value = new Label { FontAttributes = FontAttributes.Bold };
                    Grid.SetColumn(value, 1);
                    value.SetBinding(Grid.RowProperty, new Binding($"RowIndex[{index}]"));
                    value.SetBinding(Label.TextProperty, new Binding($"HeaderValueShow[{index}]"));
                    value.SetBinding(VisualElement.IsVisibleProperty, new Binding($"HeaderVisible[{index}]", converter: inverter));
                    grid.Children.Add(value);
                }

                frame.Content = grid;
                return frame;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        // Entries that are not VisualElements or have no Resources are skipped;
                        // the first match wins over later parents and application resources.
                        if (parent is VisualElement element
                            && element.Resources != null
                            && element.Resources.TryGetValue(key, out var found))
                        {
                            return found;
                        }
                    }
                }

                var resources = Application.Current?.Resources;
                if (resources != null && resources.TryGetValue(key, out var appResource))
                {
                    return appResource;
                }

                // Null when neither the parents nor the application define the key.
                return null;
            }
        }
    }
}
