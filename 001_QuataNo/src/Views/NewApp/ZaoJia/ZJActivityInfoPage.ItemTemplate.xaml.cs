/*
 * Builds, in code, a list row that shows one bound item as a framed, collapsible card.
 * LoadDataTemplate nests a header grid (expand icon plus a title row of number, name, quantity
 * with unit, cost and a picture marker) above a detail grid of quantities, amounts and three
 * buttons. Every binding resolves against the row's binding context, and the item's IsVisible
 * value drives both the detail grid's visibility and the expand icon. The buttons send clicks to
 * handlers on root and pass the item's Number as their parameter. Styles and converters come from
 * FindResource, which checks parentValues before falling back to the application resources.
 */
using System;

using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class ZJActivityInfoPage : ContentPage
    {
        private sealed partial class ItemTemplate
        {
            /// <summary>
            /// Returns a fresh ViewCell on each call, built as Frame, then main grid, then header
            /// and detail grids. Typed as object so it can serve as a template factory; the caller
            /// receives the ViewCell.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var viewCell = new Xamarin.Forms.ViewCell();

                // The shadow is switched on only when running on Android; other platforms get a
                // white outline with no shadow.
                var frame = new Xamarin.Forms.Frame
                {
                    StyleId = "frame",
                    Padding = new Xamarin.Forms.Thickness(0),
                    Margin = new Xamarin.Forms.Thickness(1),
                    OutlineColor = Xamarin.Forms.Color.White,
                    HasShadow = Device.RuntimePlatform == Device.Android
                };

                // Created before the layout because it must be registered in the name scope below;
                // the "上传" button is placed later in button column 0 (60 wide).
                var upButton = new SfButton
                {
                    StyleId = "upbtn",
                    Text = "上传",
                    CornerRadius = new Xamarin.Forms.Thickness(15),
                    TextColor = Xamarin.Forms.Color.Blue,
                    BackgroundColor = Xamarin.Forms.Color.Transparent
                };

                // Its text is not fixed here; it comes from the ImgCount binding set further down.
                var checkButton = new SfButton
                {
                    StyleId = "checkBtn",
                    CornerRadius = new Xamarin.Forms.Thickness(15),
                    TextColor = Xamarin.Forms.Color.Blue,
                    BackgroundColor = Xamarin.Forms.Color.Transparent
                };

                // Attaching a name scope to the cell lets the registered names "frame", "upbtn"
                // and "checkBtn" be found by name within this row. Each cell gets its own scope,
                // so rows never share these names.
                Xamarin.Forms.Internals.INameScope nameScope = new Xamarin.Forms.Internals.NameScope();
                Xamarin.Forms.Internals.NameScope.SetNameScope(viewCell, nameScope);
                nameScope.RegisterName("frame", frame);
                nameScope.RegisterName("upbtn", upButton);
                nameScope.RegisterName("checkBtn", checkButton);

                // Declares a single Auto row. The header goes into the default row 0, and the
                // detail grid is placed in row 1.
                var mainGrid = new Xamarin.Forms.Grid
                {
                    VerticalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                    RowSpacing = 0,
                    RowDefinitions =
                    {
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    }
                };

                // Column 0 is a fixed 20 units wide for the expand icon; column 1 takes the rest
                // for the title row.
                var headerGrid = new Xamarin.Forms.Grid
                {
                    Padding = new Xamarin.Forms.Thickness(0),
                    ColumnSpacing = 0,
                    ColumnDefinitions =
                    {
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("20")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*")},
                    }
                };

                // The 18×18 size keeps the icon inside the 20-wide first column.
                var expandLabel = new Xamarin.Forms.Label
                {
                    Style = (Xamarin.Forms.Style)FindResource("IconLabelStyle"),
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0),
                    HeightRequest = 18,
                    WidthRequest = 18,
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                    Margin = new Xamarin.Forms.Thickness(0)
                };
                // The icon text follows the same IsVisible value that shows or hides the detail
                // grid. BoolToImageConverter turns true or false into the glyph, so the icon
                // matches the expanded state.
                expandLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("IsVisible", converter: (Xamarin.Forms.IValueConverter)FindResource("BoolToImageConverter")));
                headerGrid.Children.Add(expandLabel);

                // Five columns: number and picture marker size to their content (Auto), while
                // name, quantity and cost split the remaining width equally.
                var titleGrid = new Xamarin.Forms.Grid
                {
                    Padding = new Xamarin.Forms.Thickness(0),
                    ColumnSpacing = 0,
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.FillAndExpand,
                    ColumnDefinitions =
                    {
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    }
                };
                // Puts the title row beside the expand icon, in header column 1.
                Xamarin.Forms.Grid.SetColumn(titleGrid, 1);

                // NoWrap keeps the number on one line; it stays in the default column 0.
                var numberLabel = new Xamarin.Forms.Label
                {
                    LineBreakMode = Xamarin.Forms.LineBreakMode.NoWrap,
                    Margin = new Xamarin.Forms.Thickness(0),
                    Style = (Xamarin.Forms.Style)FindResource("SettingLabelStyle")
                };
                numberLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Number"));
                // The number's colour comes from the item's Error flag via BoolToColorConverter.
                // The "本期累计" label in the detail grid uses the same flag, so both change colour
                // together.
                numberLabel.SetBinding(Xamarin.Forms.Label.TextColorProperty, new Xamarin.Forms.Binding("Error", converter: (Xamarin.Forms.IValueConverter)FindResource("BoolToColorConverter")));
                titleGrid.Children.Add(numberLabel);

                // WordWrap lets a long name grow the row's height instead of being cut off, since
                // its column has a shared star width.
                var nameLabel = new Xamarin.Forms.Label
                {
                    LineBreakMode = Xamarin.Forms.LineBreakMode.WordWrap,
                    Margin = new Xamarin.Forms.Thickness(0),
                    Style = (Xamarin.Forms.Style)FindResource("SettingLabelStyle")
                };
                nameLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Name"));
                Xamarin.Forms.Grid.SetColumn(nameLabel, 1);
                titleGrid.Children.Add(nameLabel);

                var quantityLabel = new Xamarin.Forms.Label
                {
                    Margin = new Xamarin.Forms.Thickness(0),
                    Style = (Xamarin.Forms.Style)FindResource("SettingLabelStyle")
                };
                // Both a Text binding and a FormattedText are set on this label. The spans
                // assigned below show Qutity followed directly by Unit, for example 12 and "m"
                // appear as "12m".
                quantityLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Qutity", stringFormat: "{0}"));
                Xamarin.Forms.Grid.SetColumn(quantityLabel, 2);
                var quantitySpan = new Xamarin.Forms.Span();
                quantitySpan.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding("Qutity"));
                var unitSpan = new Xamarin.Forms.Span();
                unitSpan.SetBinding(Xamarin.Forms.Span.TextProperty, new Xamarin.Forms.Binding("Unit"));
                // The two spans sit side by side with no separator between quantity and unit.
                quantityLabel.FormattedText = new Xamarin.Forms.FormattedString
                {
                    Spans =
                    {
                        quantitySpan,
                        unitSpan,
                    }
                };
                titleGrid.Children.Add(quantityLabel);

                var costLabel = new Xamarin.Forms.Label
                {
                    LineBreakMode = Xamarin.Forms.LineBreakMode.NoWrap,
                    Margin = new Xamarin.Forms.Thickness(0),
                    Style = (Xamarin.Forms.Style)FindResource("SettingLabelStyle")
                };
                // Formats Cost with the "元" suffix, so a cost of 350 reads "350元".
                costLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Cost", stringFormat: "{0}元"));
                Xamarin.Forms.Grid.SetColumn(costLabel, 3);
                titleGrid.Children.Add(costLabel);

                // The icon glyph text is looked up as the "picture" resource, not bound. Its right
                // margin of 4 keeps it off the frame edge in the last Auto column.
                var pictureLabel = new Xamarin.Forms.Label
                {
                    Text = (string)FindResource("picture"),
                    Style = (Xamarin.Forms.Style)FindResource("IconLabelStyle"),
                    HeightRequest = 15,
                    FontSize = 14,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0),
                    VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center,
                    WidthRequest = 15,
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.End,
                    VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                    Margin = new Xamarin.Forms.Thickness(0, 0, 4, 0)
                };
                Xamarin.Forms.Grid.SetColumn(pictureLabel, 4);
                // ImageToBoolConverter maps ImgCount to visibility, so this marker appears or
                // disappears with the item's image count.
                pictureLabel.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("ImgCount", converter: (Xamarin.Forms.IValueConverter)FindResource("ImageToBoolConverter")));
                titleGrid.Children.Add(pictureLabel);

                // The title grid is added last, after its column was set to 1 above.
                headerGrid.Children.Add(titleGrid);
                mainGrid.Children.Add(headerGrid);

                // The 22-unit left margin indents the details just past the 20-wide icon column of
                // the header. There are five Auto rows: attributes, then three rows of
                // quantity/amount pairs, then the buttons. The two columns share the width
                // equally.
                var detailGrid = new Xamarin.Forms.Grid
                {
                    Margin = new Xamarin.Forms.Thickness(22, 0, 0, 0),
                    RowDefinitions =
                    {
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                        new Xamarin.Forms.RowDefinition{Height = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto")},
                    },
                    ColumnDefinitions =
                    {
                        new Xamarin.Forms.ColumnDefinition(),
                        new Xamarin.Forms.ColumnDefinition(),
                    }
                };
                Xamarin.Forms.Grid.SetRow(detailGrid, 1);
                // TwoWay means a visibility change made on this grid is also written back to the
                // item's IsVisible, which keeps the expand icon above in sync.
                detailGrid.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("IsVisible", Xamarin.Forms.BindingMode.TwoWay));

                var attrLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                attrLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Attr"));
                // Attributes take the full width of row 0 across both columns.
                Xamarin.Forms.Grid.SetColumnSpan(attrLabel, 2);
                detailGrid.Children.Add(attrLabel);

                // The left column (rows 1–3) lists contract, previous-period and cumulative
                // quantities; the right column holds the matching amounts.
                var contractQuantityLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                // The format string adds the Chinese caption before the value, e.g. Ht_qutity 100
                // shows "合同数量  100".
                contractQuantityLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Ht_qutity", stringFormat: "合同数量  {0}"));
                Xamarin.Forms.Grid.SetRow(contractQuantityLabel, 1);
                detailGrid.Children.Add(contractQuantityLabel);

                var previousQuantityLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                previousQuantityLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Sq_qutity", stringFormat: "上期数量  {0}"));
                Xamarin.Forms.Grid.SetRow(previousQuantityLabel, 2);
                detailGrid.Children.Add(previousQuantityLabel);

                // No fixed TextColor is set here, because the colour is bound to Error below, as
                // on the number label.
                var totalQuantityLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start
                };
                totalQuantityLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Kl_qutity", stringFormat: "本期累计  {0}"));
                totalQuantityLabel.SetBinding(Xamarin.Forms.Label.TextColorProperty, new Xamarin.Forms.Binding("Error", converter: (Xamarin.Forms.IValueConverter)FindResource("BoolToColorConverter")));
                Xamarin.Forms.Grid.SetRow(totalQuantityLabel, 3);
                detailGrid.Children.Add(totalQuantityLabel);

                var contractCostLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                // Column 1 pairs this amount with the contract quantity in the same row 1; values
                // are shown as "￥{0}元".
                contractCostLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("HtCost", stringFormat: "合同金额  ￥{0}元"));
                Xamarin.Forms.Grid.SetRow(contractCostLabel, 1);
                Xamarin.Forms.Grid.SetColumn(contractCostLabel, 1);
                detailGrid.Children.Add(contractCostLabel);

                var previousCostLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                previousCostLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Sq_Cost", stringFormat: "上期金额  ￥{0}元"));
                Xamarin.Forms.Grid.SetRow(previousCostLabel, 2);
                Xamarin.Forms.Grid.SetColumn(previousCostLabel, 1);
                detailGrid.Children.Add(previousCostLabel);

                // Sits in row 3 beside the cumulative quantity, closing the amount column.
                var totalCostLabel = new Xamarin.Forms.Label
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.Start,
                    TextColor = new Xamarin.Forms.Color(0.49411764740943909, 0.64313727617263794, 0.61568629741668701, 1.0)
                };
                totalCostLabel.SetBinding(Xamarin.Forms.Label.TextProperty, new Xamarin.Forms.Binding("Kl_Cost", stringFormat: "累计金额  ￥{0}元"));
                Xamarin.Forms.Grid.SetRow(totalCostLabel, 3);
                Xamarin.Forms.Grid.SetColumn(totalCostLabel, 1);
                detailGrid.Children.Add(totalCostLabel);

                // Fixed column widths of 60, 60, 70 and 20 hold upload, section and view, followed
                // by a spacer. EndAndExpand pushes the group to the right.
                var buttonGrid = new Xamarin.Forms.Grid
                {
                    HorizontalOptions = Xamarin.Forms.LayoutOptions.EndAndExpand,
                    ColumnSpacing = 0,
                    Padding = new Xamarin.Forms.Thickness(0),
                    ColumnDefinitions =
                    {
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("60")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("60")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("70")},
                        new Xamarin.Forms.ColumnDefinition{Width = (Xamarin.Forms.GridLength)new Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("20")},
                    }
                };
                // Row 4 and a span of two put the buttons under both detail columns.
                Xamarin.Forms.Grid.SetRow(buttonGrid, 4);
                Xamarin.Forms.Grid.SetColumnSpan(buttonGrid, 2);

                // The buttons use Clicked handlers instead of commands; the parameter carries the item number
                upButton.Clicked += root.OnUpLoadBtnClicked;
                // Binding the parameter to Number, rather than setting it once, lets a recycled
                // cell always report the item it currently shows.
                upButton.SetBinding(SfButton.CommandParameterProperty, new Xamarin.Forms.Binding("Number"));
                buttonGrid.Children.Add(upButton);

                // The label reads "查看(n)" with the item's image count, e.g. ImgCount 3 shows
                // "查看(3)". BtnIsVisible hides the whole button when the item sets it false.
                checkButton.SetBinding(SfButton.TextProperty, new Xamarin.Forms.Binding("ImgCount", stringFormat: "查看({0})"));
                // Column 2 is the 70-wide slot, wider to fit the count in the caption.
                Xamarin.Forms.Grid.SetColumn(checkButton, 2);
                checkButton.SetBinding(Xamarin.Forms.VisualElement.IsVisibleProperty, new Xamarin.Forms.Binding("BtnIsVisible"));
                checkButton.Clicked += root.OnCheckBtnClicked;
                checkButton.SetBinding(SfButton.CommandParameterProperty, new Xamarin.Forms.Binding("Number"));
                buttonGrid.Children.Add(checkButton);

                // Not given a name, unlike upbtn and checkBtn, so it cannot be found through the
                // cell's name scope.
                var sectionButton = new SfButton
                {
                    Text = "区间",
                    CornerRadius = new Xamarin.Forms.Thickness(15),
                    TextColor = Xamarin.Forms.Color.Blue,
                    BackgroundColor = Xamarin.Forms.Color.Transparent
                };
                // Goes in column 1, between upload and view, though it is added to the grid after
                // them.
                Xamarin.Forms.Grid.SetColumn(sectionButton, 1);
                sectionButton.Clicked += root.OnSectionBtnClicked;
                sectionButton.SetBinding(SfButton.CommandParameterProperty, new Xamarin.Forms.Binding("Number"));
                buttonGrid.Children.Add(sectionButton);

                // Assembly runs from the inside out: buttons into the detail grid, detail into the
                // main grid, and the main grid into the frame.
                detailGrid.Children.Add(buttonGrid);
                mainGrid.Children.Add(detailGrid);

                frame.Content = mainGrid;
                // The frame is the cell's single root view; everything else is reached through it.
                viewCell.View = frame;
                return viewCell;
            }

            /// <summary>
            /// Returns the first match for key among the VisualElement entries of parentValues, in
            /// the order they are enumerated. Non-visual entries and elements with no Resources are
            /// skipped.
            /// </summary>
            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // The TryGetValue check keeps a missing key from stopping the search at this
                    // level; the loop just moves to the next parent.
                    if (parent is Xamarin.Forms.VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }
                // As a last resort, the application-wide dictionary is read through its indexer. A
                // key found nowhere fails here with an exception rather than returning null.
                return Xamarin.Forms.Application.Current.Resources[key];
            }
        }
    }
}
