/*
 * Builds the seal management page in code instead of XAML: a three-tab view for personal,
 * organisation and legal representative seals, hidden navigation bars and a control template. Each
 * tab pairs a seal list bound to one view-model collection with an empty-state panel bound to a
 * matching flag. The list's visibility runs that same flag through SealListConverter, so the list
 * and the panel switch together. Each list's item template, and the page template, is produced by
 * one of the nested loader classes when the framework calls its LoadTemplate delegate.
 */
using QuataNo.Converters;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.TabView;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
        /// <summary>
        /// Only the personal seal list is kept in a field; the other two lists exist only inside
        /// the tab view.
        /// </summary>
        private SfListView sfListView_Person;

        /// <summary>
        /// The local helpers at the end capture the converter and the colours, so all three tabs
        /// share one converter instance; Content is assigned only after every tab item has been
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            var sealListConverter = new SealListConverter();
            var selectionBlue = Color.FromHex("#1482F7");
            var buttonBlue = Color.FromHex("#0A47E4");
            var noticeRed = Color.FromHex("#C32C3F");

            Resources = new ResourceDictionary();
            Resources.Add("SealListConverter", sealListConverter);

            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetNavBarIsVisible(this, false);
            BackgroundColor = Color.FromHex("#F6F9FD");

            var pageTemplate = new ControlTemplate();
            ((IDataTemplate)pageTemplate).LoadTemplate = new PageTemplateLoader
            {
                parentValues = new object[] { pageTemplate, this },
                root = this
            }.LoadDataTemplate;
            ControlTemplate = pageTemplate;

            var tabView = new SfTabView
            {
                VisibleHeaderCount = 3,
                DisplayMode = TabDisplayMode.Image,
                Margin = new Thickness(20, 0),
                EnableSwiping = true
            };
            tabView.SelectionChanged += SfTabView_SelectionChanged;

            // Personal seals
            var personTab = CreateTab("个人印章", new Thickness(15, 0, 0, 15), selectionBlue);
            var personContent = new Grid { BackgroundColor = Color.Transparent };

            sfListView_Person = CreateSealList("PersonSealList", "PersonSealIsEmpty");
            sfListView_Person.Margin = new Thickness(0, 10);
            var personTemplate = new DataTemplate();
            ((IDataTemplate)personTemplate).LoadTemplate = new PersonSealTemplateLoader
            {
                parentValues = new object[] { personTemplate, sfListView_Person, personContent, personTab, tabView, this },
                root = this
            }.LoadDataTemplate;
            sfListView_Person.ItemTemplate = personTemplate;
            personContent.Children.Add(sfListView_Person);
            personContent.Children.Add(CreateEmptyState("PersonSealIsEmpty"));

            personTab.Content = personContent;
            tabView.Items.Add(personTab);

            // Organisation seals
            var corpTab = CreateTab("单位印章", new Thickness(0), ResourceColor("Gray-Black"));
            var corpContent = new Grid
            {
                BackgroundColor = Color.Transparent,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition()
                }
            };

            var corpNotice = new SfBorder
            {
                HeightRequest = 56,
                Margin = new Thickness(0, 20, 0, 0),
                Padding = new Thickness(0),
                BackgroundColor = ResourceColor("Gray-White"),
                CornerRadius = new Thickness(15),
                BorderWidth = 1,
                BorderColor = noticeRed,
                DashArray = new double[] { 3, 4 },
                Content = new Label
                {
                    Text = "单位印章可联系管理员添加",
                    TextColor = noticeRed,
                    FontSize = 16,
                    Margin = new Thickness(20, 0),
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center
                }
            };
            corpContent.Children.Add(corpNotice);

            var corpList = CreateSealList("CorpSealList", "CorpSealIsEmpty");
            Grid.SetRow(corpList, 1);
            corpList.SelectionChanged += SfListView_SelectionChanged;
            var corpTemplate = new DataTemplate();
            ((IDataTemplate)corpTemplate).LoadTemplate = new CorpSealTemplateLoader
            {
                parentValues = new object[] { corpTemplate, corpList, corpContent, corpTab, tabView, this },
                root = this
            }.LoadDataTemplate;
            corpList.ItemTemplate = corpTemplate;
            corpContent.Children.Add(corpList);
            corpContent.Children.Add(CreateEmptyState("CorpSealIsEmpty"), 0, 1);

            corpTab.Content = corpContent;
            tabView.Items.Add(corpTab);

            // Legal representative seals
            var legalManTab = CreateTab("法定代表人章", new Thickness(0, 15, 15, 0), ResourceColor("Gray-Black"));
            var legalManContent = new Grid { BackgroundColor = Color.Transparent };

            var legalManList = CreateSealList("LegalManSealList", "LegalManSealIsEmpty");
            legalManList.Margin = new Thickness(0, 10);
            var legalManTemplate = new DataTemplate();
            ((IDataTemplate)legalManTemplate).LoadTemplate = new LegalManSealTemplateLoader
            {
                parentValues = new object[] { legalManTemplate, legalManList, legalManContent, legalManTab, tabView, this },
                root = this
            }.LoadDataTemplate;
            legalManList.ItemTemplate = legalManTemplate;
            legalManContent.Children.Add(legalManList);
            legalManContent.Children.Add(CreateEmptyState("LegalManSealIsEmpty"));

            legalManTab.Content = legalManContent;
            tabView.Items.Add(legalManTab);

            Content = tabView;

            Color ResourceColor(string key) => (Color)Application.Current.Resources[key];

            SfTabItem CreateTab(string title, Thickness headerCornerRadius, Color headerTextColor)
            {
                var headerBorder = new SfBorder
                {
                    BorderWidth = 0,
                    BackgroundColor = ResourceColor("Gray-White"),
                    CornerRadius = headerCornerRadius,
                    VerticalOptions = LayoutOptions.Center,
                    HeightRequest = 45,
                    Content = new Label
                    {
                        Text = title,
                        FontSize = 16,
                        TextColor = headerTextColor,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center
                    }
                };
                var header = new Grid();
                header.Children.Add(headerBorder);

                return new SfTabItem
                {
                    Title = title,
                    SelectionColor = selectionBlue,
                    HeaderContent = header
                };
            }

            SfListView CreateSealList(string itemsPath, string isEmptyPath)
            {
                var list = new SfListView
                {
                    AutoFitMode = AutoFitMode.DynamicHeight,
                    SelectionMode = Syncfusion.ListView.XForms.SelectionMode.None,
                    SelectionBackgroundColor = Color.Transparent
                };
                list.SetBinding(SfListView.ItemsSourceProperty, itemsPath);
                list.SetBinding(VisualElement.IsVisibleProperty, new Binding(isEmptyPath, converter: sealListConverter));
                return list;
            }

            StackLayout CreateEmptyState(string isEmptyPath)
            {
                var emptyState = new StackLayout { Margin = new Thickness(100) };
                emptyState.SetBinding(VisualElement.IsVisibleProperty, isEmptyPath);

                emptyState.Children.Add(new Label
                {
                    Text = "暂无任何印章",
                    FontSize = 14,
                    TextColor = ResourceColor("Gray-Black"),
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16)
                });

                emptyState.Children.Add(new Label
                {
                    Text = "点击下方按钮去添加印章吧",
                    FontSize = 11,
                    TextColor = ResourceColor("Gray-500"),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center
                });

                var addButton = new SfButton
                {
                    Text = "添加",
                    FontSize = 11,
                    TextColor = ResourceColor("Gray-White"),
                    HeightRequest = 32,
                    WidthRequest = 83,
                    BorderWidth = 0,
                    BackgroundColor = buttonBlue,
                    CornerRadius = new Thickness(10),
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(5)
                };
                addButton.Clicked += OnAddButtonClicked;
                emptyState.Children.Add(addButton);

                return emptyState;
            }
        }

        private sealed class PageTemplateLoader
        {
            internal object[] parentValues;
            internal NewSignManagePage root;
            /// <summary>
            /// Each load calls the page's CreatePageTemplate and returns a fresh content tree.
            /// </summary>
            internal object LoadDataTemplate() => root.CreatePageTemplate().CreateContent();
        }

        private sealed class PersonSealTemplateLoader
        {
            internal object[] parentValues;
            internal NewSignManagePage root;
            /// <summary>
            /// A new PersonSealCell is made on each load and receives the same parentValues array.
            /// </summary>
            internal object LoadDataTemplate() => new PersonSealCell { parentValues = parentValues }.LoadDataTemplate();
        }

        private sealed partial class PersonSealCell
        {
            internal object[] parentValues;
        }

        /// <summary>
        /// 单位印章: the cell of NewSignManagePage.xaml.
        /// </summary>
        private sealed class CorpSealTemplateLoader
        {
            internal object[] parentValues;
            internal NewSignManagePage root;

            /// <summary>
            /// Runs once per realised list item; only the image is bound to the item's Uri, so
            /// every organisation row shows the same fixed title.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var resources = Application.Current.Resources;
                var image = new Image
                {
                    WidthRequest = 64,
                    HeightRequest = 64,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10)
                };
                image.SetBinding(Image.SourceProperty, "Uri");
                var row = new StackLayout { Orientation = StackOrientation.Horizontal };
                row.Children.Add(image);
                row.Children.Add(new Label
                {
                    Text = "单位印章",
                    FontSize = 16,
                    TextColor = (Color)resources["Gray-Black"],
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Start,
                    Margin = new Thickness(10)
                });
                // The arrow is an icon glyph from the "Forward" resource drawn in the IconFonts
                // font; a missing or wrongly typed resource makes this cast or lookup throw.
                row.Children.Add(new Label
                {
                    Text = (string)resources["Forward"],
                    FontSize = 16,
                    TextColor = (Color)resources["Gray-500"],
                    FontFamily = (string)resources["IconFonts"],
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10)
                });
                // Wraps the row in an 88-high card with rounded corners and no border.
                return new ViewCell
                {
                    View = new SfBorder
                    {
                        HeightRequest = 88,
                        Margin = new Thickness(0, 10),
                        Padding = new Thickness(0),
                        BackgroundColor = (Color)resources["Gray-White"],
                        BorderColor = Color.Transparent,
                        BorderWidth = 0,
                        CornerRadius = 15,
                        Content = row
                    }
                };
            }
        }

        private sealed class LegalManSealTemplateLoader
        {
            internal object[] parentValues;
            internal NewSignManagePage root;
            /// <summary>
            /// Delegates to the page's own LoadDataTemplate.
            /// </summary>
            internal object LoadDataTemplate() => root.LoadDataTemplate();
        }
    }
}
