using QuataNo.Renderers;
using QuataNo.Services;
using QuataNo.ViewModels;
using Newtonsoft.Json;

using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using System.Security.Cryptography.X509Certificates;

namespace QuataNo.Views.MobileCA
{
    public partial class CertInfoPage : ContentPage

    {
        /// <summary>
        /// StaysOpen keeps the popup open when it is touched outside.
        /// </summary>
        private SfPopupLayout popupLayout;
        private CustomShadowFrame certFrame;
        private SfButton downLoadBtn;

        public CertInfoPage()
        {
            InitializeComponent();
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, false);

            
            
        }

        /// <summary>
        /// Gray-500 and Gray-900 are read from Application.Current.Resources here, so those keys
        /// must exist before the page is built.
        /// </summary>
        private void InitializeComponent()
        {
            Shell.SetNavBarIsVisible(this, false);
            Shell.SetTabBarIsVisible(this, false);

            var sfBorderCardTitle = new Style(typeof(SfBorder));
            sfBorderCardTitle.Setters.Add(new Setter { Property = SfBorder.BorderWidthProperty, Value = 0d });
            sfBorderCardTitle.Setters.Add(new Setter { Property = SfBorder.BackgroundColorProperty, Value = Color.FromHex("#ffd200") });
            sfBorderCardTitle.Setters.Add(new Setter { Property = VisualElement.WidthRequestProperty, Value = 6d });
            sfBorderCardTitle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 20d });
            sfBorderCardTitle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(5, 10, 5, 10) });
            sfBorderCardTitle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            sfBorderCardTitle.Setters.Add(new Setter { Property = SfBorder.CornerRadiusProperty, Value = new Thickness(3) });
            Resources.Add("sfBorderCardTitle", sfBorderCardTitle);

            var labelCardTitle = new Style(typeof(Label));
            labelCardTitle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16d });
            labelCardTitle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            labelCardTitle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            labelCardTitle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(5, 10, 10, 10) });
            labelCardTitle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            Resources.Add("labelCardTitle", labelCardTitle);

            var labelCardBodyLeft = new Style(typeof(Label));
            labelCardBodyLeft.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 10d });
            labelCardBodyLeft.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Application.Current.Resources["Gray-500"] });
            labelCardBodyLeft.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            labelCardBodyLeft.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            labelCardBodyLeft.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(5) });
            Resources.Add("labelCardBodyLeft", labelCardBodyLeft);

            var labelCardBodyRight = new Style(typeof(Label));
            labelCardBodyRight.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
            labelCardBodyRight.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Application.Current.Resources["Gray-900"] });
            labelCardBodyRight.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
            labelCardBodyRight.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            labelCardBodyRight.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(5) });
            Resources.Add("labelCardBodyRight", labelCardBodyRight);

            var gridCardBody = new Style(typeof(Grid));
            gridCardBody.Setters.Add(new Setter { Property = Grid.ColumnSpacingProperty, Value = 0d });
            gridCardBody.Setters.Add(new Setter { Property = Grid.RowSpacingProperty, Value = 0d });
            gridCardBody.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 10, 0, 0) });
            Resources.Add("gridCardBody", gridCardBody);

            ControlTemplate = CreatePageTemplate();

            CustomShadowFrame CardFrame(View content)
            {
                var frame = new CustomShadowFrame
                {
                    Margin = new Thickness(15, 2, 15, 2),
                    Padding = new Thickness(0),
                    BorderWidth = 0,
                    CornerRadius = 10,
                    HasShadow = true,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Content = content,
                };
                frame.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-White");
                frame.SetDynamicResource(Frame.BorderColorProperty, "Gray-White");
                return frame;
            }

            SfBorder CardTitle(string text)
            {
                return new SfBorder
                {
                    BorderThickness = new Thickness(0, 0, 0, 1),
                    BorderColor = new Color(0.8, 0.8, 0.8, 1),
                    BackgroundColor = Color.Transparent,
                    Content = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            new SfBorder { Style = sfBorderCardTitle },
                            new Label { Text = text, Style = labelCardTitle },
                        },
                    },
                };
            }

            Grid CardBody()
            {
                return new Grid
                {
                    Style = gridCardBody,
                    RowDefinitions = { new RowDefinition(), new RowDefinition(), new RowDefinition() },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.3, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.7, GridUnitType.Star) },
                    },
                };
            }

            Grid CardContent(View title, Grid body, int bodyRow)
            {
                var bodyBorder = new SfBorder
                {
                    BorderWidth = 0,
                    BackgroundColor = Color.Transparent,
                    Content = body,
                };
                Grid.SetRow(bodyBorder, bodyRow);

                var grid = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = new Thickness(20, 10),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                    },
                };
                grid.Children.Add(title);
                grid.Children.Add(bodyBorder);
                return grid;
            }

            Label LeftLabel(string text) => new Label { Text = text, Style = labelCardBodyLeft };

            Label RightLabel(string path)
            {
                var label = new Label { Style = labelCardBodyRight };
                label.SetBinding(Label.TextProperty, path);
                return label;
            }

            popupLayout = new SfPopupLayout
            {
                StaysOpen = true,
                PopupView = new PopupView
                {
                    ShowFooter = false,
                    ShowHeader = false,
                    ContentTemplate = new DataTemplate(CreatePopupContent),
                },
            };

            var userBody = CardBody();
            userBody.Children.Add(LeftLabel("姓名"), 0, 0);
            userBody.Children.Add(RightLabel("Name"), 1, 0);
            userBody.Children.Add(LeftLabel("手机号"), 0, 1);
            userBody.Children.Add(RightLabel("Phone"), 1, 1);
            userBody.Children.Add(LeftLabel("身份证号"), 0, 2);
            userBody.Children.Add(RightLabel("IDCard"), 1, 2);
            var userFrame = CardFrame(CardContent(CardTitle("用户"), userBody, 1));
            Grid.SetRow(userFrame, 0);

            var certBody = CardBody();
            certBody.Children.Add(LeftLabel("证书名称"), 0, 0);
            certBody.Children.Add(new Label { Text = "示例集团", Style = labelCardBodyRight }, 1, 0);
            certBody.Children.Add(LeftLabel("有效开始时间"), 0, 1);
            certBody.Children.Add(RightLabel("BeginDate"), 1, 1);
            certBody.Children.Add(LeftLabel("有效截至时间"), 0, 2);
            certBody.Children.Add(RightLabel("FinalDate"), 1, 2);
            certFrame = CardFrame(CardContent(CardTitle("加密证书"), certBody, 2));
            Grid.SetRow(certFrame, 1);

            var cardsGrid = new Grid
            {
                RowSpacing = 10,
                Padding = new Thickness(5, 5, 5, 0),
                Margin = new Thickness(5, 20, 5, 0),
                RowDefinitions =
                {
                    new RowDefinition { Height = 170 },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
            };
            cardsGrid.Children.Add(userFrame);
            cardsGrid.Children.Add(certFrame);

            downLoadBtn = new SfButton
            {
                Text = "下 载 证 书",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(15, 20, 15, 2),
                Style = (Style)Application.Current.Resources["SfButtonStyle"],
            };
            downLoadBtn.Clicked += CertBtnClieked;

            Content = new StackLayout
            {
                Children =
                {
                    popupLayout,
                    new ScrollView { Content = cardsGrid },
                    downLoadBtn,
                },
            };
        }

        private object CreatePopupContent() => CreateBusyIndicatorTemplate().CreateContent();
    }
}
