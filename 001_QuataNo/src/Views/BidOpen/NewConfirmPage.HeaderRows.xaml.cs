/*
 * Builds, in code, a two-column grid of caption and value label pairs for the page's header rows,
 * with each label's row, text and visibility taken from bindings. HeaderRowsTemplate keeps the
 * owning page only so that FindInverter can look for the converter keyed inverter in the page's
 * resources before the application's. LoadDataTemplate creates a new Grid on each call and adds
 * fifteen pairs, one for each index from 0 to 14. Pair i reads RowIndex[i], HeaderShow[i],
 * HeaderValueShow[i] and HeaderVisible[i]. Because both labels of a pair use the same index in
 * every path, a caption and its value land in the same row and show or hide together.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace QuataNo.Views.BidOpen
{
    public partial class NewConfirmPage : ContentPage
    {
        /// <summary>
        /// Nested in NewConfirmPage so it can take the page instance. It holds no state besides
        /// that reference, so one instance can produce any number of grids.
        /// </summary>
        private sealed class HeaderRowsTemplate
        {
            /// <summary>
            /// May be null. FindInverter tests for that and then uses only the application-level
            /// resources.
            /// </summary>
            private readonly NewConfirmPage page;

            public HeaderRowsTemplate(NewConfirmPage page)
            {
                this.page = page;
            }

            /// <summary>
            /// Looks up the converter by key and prefers a page-level entry over the
            /// application-wide one. It runs once for every visibility binding, so building one
            /// grid does thirty lookups.
            /// </summary>
            private IValueConverter FindInverter()
            {
                // TryGetValue sees only this page's own dictionary. A hit is cast directly, so an
                // entry under this key that is not an IValueConverter throws InvalidCastException
                // here instead of falling through to the application.
                if (page != null && page.Resources != null && page.Resources.TryGetValue("inverter", out object value))
                    return (IValueConverter)value;
                // Reached when there is no page, the page has no resources, or the key is absent
                // from them. Application.Current must be set, and the key must exist in its
                // dictionary, because the indexer throws for a missing key instead of returning
                // null.
                return (IValueConverter)Application.Current.Resources["inverter"];
            }

            /// <summary>
            /// Returns a new, unattached Grid typed as object. No binding names a Source, so all of
            /// them resolve against the BindingContext the grid's labels get. That object needs
            /// indexable RowIndex, HeaderShow, HeaderValueShow and HeaderVisible collections with
            /// at least fifteen entries each for every pair to receive a value.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // Adds 45 units of space below the content; the top and sides get none.
                Grid grid = new Grid() { Padding = new Thickness(0, 0, 0, 45) };

                // Only two rows are declared, each sized to its content from the same string form
                // XAML uses. The row each label actually takes comes from its RowIndex binding, so
                // a RowIndex value above 1 places a pair past these two definitions.
                grid.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                grid.RowDefinitions.Add(new RowDefinition() { Height = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });

                // Column 0 holds the captions and column 1 the values. Both are Auto, so each
                // column is sized to the labels in it.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = (GridLength)new GridLengthTypeConverter().ConvertFromInvariantString("Auto") });


                // First pair, index 0, caption label. The column is fixed with SetValue while the
                // row is bound, so moving a pair to another row needs only a new RowIndex value,
                // not a rebuilt grid.
                Label text1 = new Label();
                text1.SetValue(Grid.ColumnProperty, 0);
                // The path indexes into the RowIndex collection. For example, if RowIndex[0] is 2,
                // this caption and the value label below both go to row 2.
                text1.SetBinding(Grid.RowProperty, new Binding("RowIndex[0]"));
                text1.SetBinding(Label.TextProperty, new Binding("HeaderShow[0]"));
                // IsVisible receives the output of the inverter converter applied to
                // HeaderVisible[0], not the raw entry, so that converter's result must be usable
                // as a bool.
                text1.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[0]", converter: FindInverter()));
                // Captions are right-aligned so each ends next to its value in column 1. Values
                // keep the default alignment and are bold instead.
                text1.HorizontalTextAlignment = TextAlignment.End;


                // The Row and Column properties decide where a child goes, so the order of adding
                // affects only drawing order, where two labels share a cell.
                grid.Children.Add(text1);

                // Value label for index 0. It has the same row and visibility bindings as its
                // caption and differs only in column, text source and weight.
                Label text2 = new Label();
                text2.SetValue(Grid.ColumnProperty, 1);
                text2.SetBinding(Grid.RowProperty, new Binding("RowIndex[0]"));
                text2.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[0]"));
                // Reads the same HeaderVisible entry as the caption through the same lookup, so
                // both labels of the pair show or hide together.
                text2.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[0]", converter: FindInverter()));
                text2.FontAttributes = FontAttributes.Bold;

                grid.Children.Add(text2);

                //--------------------------------------
                Label text3 = new Label();
                // Second pair, index 1. Labels are numbered two per index: pair i uses text(2i+1)
                // for the caption and text(2i+2) for the value, so i = 1 gives text3 and text4.
                text3.SetValue(Grid.ColumnProperty, 0);
                // When copying a pair to add another, all eight bracketed indexes must change
                // together. One stale index would put a caption beside another pair's row, value
                // or visibility.
                text3.SetBinding(Grid.RowProperty, new Binding("RowIndex[1]"));
                text3.SetBinding(Label.TextProperty, new Binding("HeaderShow[1]"));
                text3.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[1]", converter: FindInverter()));
                text3.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text3);

                Label text4 = new Label();
                text4.SetValue(Grid.ColumnProperty, 1);
                text4.SetBinding(Grid.RowProperty, new Binding("RowIndex[1]"));
                text4.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[1]"));
                text4.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[1]", converter: FindInverter()));
                text4.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text4);

                //--------------------------------------
                Label text5 = new Label();
                // Third pair, index 2, text5 and text6. If the converter returns false for
                // HeaderVisible[2], both labels hide and row RowIndex[2] shows nothing from this
                // pair.
                text5.SetValue(Grid.ColumnProperty, 0);
                text5.SetBinding(Grid.RowProperty, new Binding("RowIndex[2]"));
                text5.SetBinding(Label.TextProperty, new Binding("HeaderShow[2]"));
                text5.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[2]", converter: FindInverter()));
                text5.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text5);

                Label text6 = new Label();
                text6.SetValue(Grid.ColumnProperty, 1);
                text6.SetBinding(Grid.RowProperty, new Binding("RowIndex[2]"));
                text6.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[2]"));
                text6.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[2]", converter: FindInverter()));
                text6.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text6);

                //--------------------------------------
                Label text7 = new Label();
                // Fourth pair, index 3. Traced: the caption shows HeaderShow[3] in column 0, the
                // value shows HeaderValueShow[3] in column 1, and both sit at row RowIndex[3].
                text7.SetValue(Grid.ColumnProperty, 0);
                text7.SetBinding(Grid.RowProperty, new Binding("RowIndex[3]"));
                text7.SetBinding(Label.TextProperty, new Binding("HeaderShow[3]"));
                text7.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[3]", converter: FindInverter()));
                text7.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text7);

                Label text8 = new Label();
                text8.SetValue(Grid.ColumnProperty, 1);
                text8.SetBinding(Grid.RowProperty, new Binding("RowIndex[3]"));
                text8.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[3]"));
                text8.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[3]", converter: FindInverter()));
                text8.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text8);

                //--------------------------------------
                Label text9 = new Label();
                // Fifth pair, index 4. If RowIndex[4] equals the row of another pair, both pairs
                // take the same two cells and draw over each other. Nothing here keeps row values
                // distinct.
                text9.SetValue(Grid.ColumnProperty, 0);
                text9.SetBinding(Grid.RowProperty, new Binding("RowIndex[4]"));
                text9.SetBinding(Label.TextProperty, new Binding("HeaderShow[4]"));
                text9.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[4]", converter: FindInverter()));
                text9.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text9);

                Label text10 = new Label();
                text10.SetValue(Grid.ColumnProperty, 1);
                text10.SetBinding(Grid.RowProperty, new Binding("RowIndex[4]"));
                text10.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[4]"));
                text10.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[4]", converter: FindInverter()));
                text10.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text10);

                //--------------------------------------
                Label text11 = new Label();
                // Sixth pair, index 5, text11 and text12. It follows the same layout as index 0,
                // with every path moved to [5].
                text11.SetValue(Grid.ColumnProperty, 0);
                text11.SetBinding(Grid.RowProperty, new Binding("RowIndex[5]"));
                text11.SetBinding(Label.TextProperty, new Binding("HeaderShow[5]"));
                text11.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[5]", converter: FindInverter()));
                text11.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text11);

                Label text12 = new Label();
                text12.SetValue(Grid.ColumnProperty, 1);
                text12.SetBinding(Grid.RowProperty, new Binding("RowIndex[5]"));
                text12.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[5]"));
                text12.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[5]", converter: FindInverter()));
                text12.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text12);

                //--------------------------------------
                Label text13 = new Label();
                // Seventh pair, index 6. Each pair sets up three bindings per label and one fixed
                // column, so this pair adds six bindings to the grid.
                text13.SetValue(Grid.ColumnProperty, 0);
                text13.SetBinding(Grid.RowProperty, new Binding("RowIndex[6]"));
                text13.SetBinding(Label.TextProperty, new Binding("HeaderShow[6]"));
                text13.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[6]", converter: FindInverter()));
                text13.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text13);

                Label text14 = new Label();
                text14.SetValue(Grid.ColumnProperty, 1);
                text14.SetBinding(Grid.RowProperty, new Binding("RowIndex[6]"));
                text14.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[6]"));
                text14.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[6]", converter: FindInverter()));
                text14.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text14);

                //--------------------------------------
                Label text15 = new Label();
                // Eighth pair, index 7, text15 and text16. Its caption text comes from
                // HeaderShow[7] and its value text from HeaderValueShow[7].
                text15.SetValue(Grid.ColumnProperty, 0);
                text15.SetBinding(Grid.RowProperty, new Binding("RowIndex[7]"));
                text15.SetBinding(Label.TextProperty, new Binding("HeaderShow[7]"));
                text15.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[7]", converter: FindInverter()));
                text15.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text15);

                Label text16 = new Label();
                text16.SetValue(Grid.ColumnProperty, 1);
                text16.SetBinding(Grid.RowProperty, new Binding("RowIndex[7]"));
                text16.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[7]"));
                text16.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[7]", converter: FindInverter()));
                text16.FontAttributes = FontAttributes.Bold;

                grid.Children.Add(text16);

                //--------------------------------------
                Label text17 = new Label();
                // Ninth pair, index 8. If any of the four collections has eight or fewer entries,
                // the [8] paths here cannot resolve, and these labels keep their default row, text
                // and visibility.
                text17.SetValue(Grid.ColumnProperty, 0);
                text17.SetBinding(Grid.RowProperty, new Binding("RowIndex[8]"));
                text17.SetBinding(Label.TextProperty, new Binding("HeaderShow[8]"));
                text17.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[8]", converter: FindInverter()));
                text17.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text17);

                Label text18 = new Label();
                text18.SetValue(Grid.ColumnProperty, 1);
                text18.SetBinding(Grid.RowProperty, new Binding("RowIndex[8]"));
                text18.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[8]"));
                text18.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[8]", converter: FindInverter()));
                text18.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text18);

                //--------------------------------------
                Label text19 = new Label();
                // Tenth pair, index 9, text19 and text20. Its visibility again comes through a
                // fresh FindInverter lookup.
                text19.SetValue(Grid.ColumnProperty, 0);
                text19.SetBinding(Grid.RowProperty, new Binding("RowIndex[9]"));
                text19.SetBinding(Label.TextProperty, new Binding("HeaderShow[9]"));
                text19.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[9]", converter: FindInverter()));
                text19.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text19);

                Label text20 = new Label();
                text20.SetValue(Grid.ColumnProperty, 1);
                text20.SetBinding(Grid.RowProperty, new Binding("RowIndex[9]"));
                text20.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[9]"));
                text20.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[9]", converter: FindInverter()));
                text20.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text20);

                //--------------------------------------
                Label text21 = new Label();
                // Eleventh pair, index 10. Two-digit indexes use the same bracket syntax, so the
                // path string for this pair is RowIndex[10], not a separate property.
                text21.SetValue(Grid.ColumnProperty, 0);
                text21.SetBinding(Grid.RowProperty, new Binding("RowIndex[10]"));
                text21.SetBinding(Label.TextProperty, new Binding("HeaderShow[10]"));
                text21.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[10]", converter: FindInverter()));
                text21.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text21);

                Label text22 = new Label();
                text22.SetValue(Grid.ColumnProperty, 1);
                text22.SetBinding(Grid.RowProperty, new Binding("RowIndex[10]"));
                text22.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[10]"));
                text22.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[10]", converter: FindInverter()));
                text22.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text22);

                //--------------------------------------
                Label text23 = new Label();
                // Twelfth pair, index 11, text23 and text24. Caption in column 0 and bold value in
                // column 1, as in every pair.
                text23.SetValue(Grid.ColumnProperty, 0);
                text23.SetBinding(Grid.RowProperty, new Binding("RowIndex[11]"));
                text23.SetBinding(Label.TextProperty, new Binding("HeaderShow[11]"));
                text23.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[11]", converter: FindInverter()));
                text23.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text23);

                Label text24 = new Label();
                text24.SetValue(Grid.ColumnProperty, 1);
                text24.SetBinding(Grid.RowProperty, new Binding("RowIndex[11]"));
                text24.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[11]"));
                text24.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[11]", converter: FindInverter()));
                text24.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text24);

                //--------------------------------------
                Label text25 = new Label();
                // Thirteenth pair, index 12. With the 2i+1 rule, i = 12 gives text25 for the
                // caption and text26 for the value.
                text25.SetValue(Grid.ColumnProperty, 0);
                text25.SetBinding(Grid.RowProperty, new Binding("RowIndex[12]"));
                text25.SetBinding(Label.TextProperty, new Binding("HeaderShow[12]"));
                text25.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[12]", converter: FindInverter()));
                text25.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text25);

                Label text26 = new Label();
                text26.SetValue(Grid.ColumnProperty, 1);
                text26.SetBinding(Grid.RowProperty, new Binding("RowIndex[12]"));
                text26.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[12]"));
                text26.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[12]", converter: FindInverter()));
                text26.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text26);

                //--------------------------------------
                Label text27 = new Label();
                // Fourteenth pair, index 13, text27 and text28. Its row comes from RowIndex[13].
                text27.SetValue(Grid.ColumnProperty, 0);
                text27.SetBinding(Grid.RowProperty, new Binding("RowIndex[13]"));
                text27.SetBinding(Label.TextProperty, new Binding("HeaderShow[13]"));
                text27.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[13]", converter: FindInverter()));
                text27.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text27);

                Label text28 = new Label();
                text28.SetValue(Grid.ColumnProperty, 1);
                text28.SetBinding(Grid.RowProperty, new Binding("RowIndex[13]"));
                text28.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[13]"));
                text28.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[13]", converter: FindInverter()));
                text28.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text28);

                //--------------------------------------
                Label text29 = new Label();
                // Fifteenth and last pair, index 14. No path uses an index above 14, so entries at
                // 15 or beyond in the bound collections are never shown.
                text29.SetValue(Grid.ColumnProperty, 0);
                text29.SetBinding(Grid.RowProperty, new Binding("RowIndex[14]"));
                text29.SetBinding(Label.TextProperty, new Binding("HeaderShow[14]"));
                text29.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[14]", converter: FindInverter()));
                text29.HorizontalTextAlignment = TextAlignment.End;

                grid.Children.Add(text29);

                Label text30 = new Label();
                text30.SetValue(Grid.ColumnProperty, 1);
                text30.SetBinding(Grid.RowProperty, new Binding("RowIndex[14]"));
                text30.SetBinding(Label.TextProperty, new Binding("HeaderValueShow[14]"));
                text30.SetBinding(Label.IsVisibleProperty, new Binding("HeaderVisible[14]", converter: FindInverter()));
                text30.FontAttributes = FontAttributes.Bold;
                grid.Children.Add(text30);


                // The grid is returned with its bindings attached but no BindingContext of its
                // own. Its labels show bound values only once a context is set on the grid or
                // inherited from whatever hosts it.
                return grid;
            }
        }
    }
}
