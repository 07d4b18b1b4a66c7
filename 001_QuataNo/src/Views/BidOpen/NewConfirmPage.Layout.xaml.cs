/*
 * Builds the page's view tree in code: a four-row grid holding a header, a grouped company list
 * bound to CorpInfos, a confirm button with a hidden status row, and a settings view. Three loader
 * classes hand template creation back to page methods.
 */
using QuataNo.Views.Share;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    public partial class NewConfirmPage : ContentPage
    {
        private Label timeLabel;
        private Label lblStatusShow;
        private Label countLabel;
        private CollectionView collection;
        private SfButton confirmBtn;
        private Grid gridStatusShow;
        private Label lblBJConfirm;
        private SettingsView settingView;

        public NewConfirmPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The main grid's row heights of 0.2, 1, 0.2 and 0.1 stars split the page height into
        /// about 13%, 67%, 13% and 7%.
        /// </summary>
        private void InitializeComponent()
        {
            Shell.SetNavBarIsVisible(this, false);
            NavigationPage.SetHasNavigationBar(this, false);
            Shell.SetTabBarIsVisible(this, false);
            this.BackgroundColor = Color.FromRgb(246, 249, 253);

            var pageTemplate = new ControlTemplate();
            ((IDataTemplate)pageTemplate).LoadTemplate = new PageTemplateLoader
            {
                parentValues = new object[] { pageTemplate, this },
                root = this
            }.LoadDataTemplate;
            this.ControlTemplate = pageTemplate;

            this.Resources.Add("inverter", new BooleanConverter());

            var rootStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var mainGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                RowSpacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.1, GridUnitType.Star) });

            // Header: time, status and countdown
            var headerGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(headerGrid, 0);
            headerGrid.RowDefinitions.Add(new RowDefinition());
            headerGrid.RowDefinitions.Add(new RowDefinition());

            timeLabel = new Label
            {
                FontSize = 20,
                FontAttributes = FontAttributes.Bold,
                StyleId = "timeLabel"
            };
            headerGrid.Children.Add(timeLabel);

            lblStatusShow = new Label
            {
                Text = "开标结束",
                FontSize = 30,
                IsVisible = false,
                FontAttributes = FontAttributes.Bold,
                StyleId = "lblStatusShow"
            };
            headerGrid.Children.Add(lblStatusShow);

            countLabel = new Label
            {
                TextColor = Color.Red,
                FontSize = 20,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                StyleId = "countLabel"
            };
            Grid.SetRow(countLabel, 1);
            countLabel.SetBinding(Label.TextProperty, "CountDownTitle");
            headerGrid.Children.Add(countLabel);

            mainGrid.Children.Add(headerGrid);

            // Company list
            var listGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(listGrid, 1);

            collection = new CollectionView
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                IsGrouped = true,
                Margin = new Thickness(10),
                SelectionMode = SelectionMode.None,
                HeightRequest = 5000,
                StyleId = "collection"
            };
            collection.SetBinding(ItemsView.ItemsSourceProperty, "CorpInfos");

            var itemTemplate = new DataTemplate();
            ((IDataTemplate)itemTemplate).LoadTemplate = new CorpItemTemplateLoader
            {
                parentValues = new object[] { itemTemplate, collection, listGrid, mainGrid, rootStack, this },
                root = this
            }.LoadDataTemplate;
            collection.ItemTemplate = itemTemplate;

            var groupHeaderTemplate = new DataTemplate();
            ((IDataTemplate)groupHeaderTemplate).LoadTemplate = new CorpGroupHeaderTemplateLoader
            {
                parentValues = new object[] { groupHeaderTemplate, collection, listGrid, mainGrid, rootStack, this },
                root = this
            }.LoadDataTemplate;
            collection.GroupHeaderTemplate = groupHeaderTemplate;

            listGrid.Children.Add(collection);
            mainGrid.Children.Add(listGrid);

            // Confirm button and status
            var confirmGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            Grid.SetRow(confirmGrid, 2);

            confirmBtn = new SfButton
            {
                BorderColor = Color.Transparent,
                CornerRadius = new Thickness(6),
                BackgroundColor = Color.FromRgb(1, 212, 115),
                WidthRequest = 150,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 40,
                StyleId = "confirmBtn"
            };
            confirmBtn.Clicked += OnConfirmButtonClicked;
            confirmBtn.Content = new Label
            {
                FontSize = 20,
                Text = "确认报价",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.Transparent,
                TextColor = Color.White,
                FontFamily = "AdobeHeitiStd-Regular"
            };
            confirmGrid.Children.Add(confirmBtn);

            gridStatusShow = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(-30, 0, 0, 0),
                IsVisible = false,
                StyleId = "gridStatusShow"
            };
            gridStatusShow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            gridStatusShow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(7, GridUnitType.Star) });

            var successImage = new Image
            {
                Source = "success_ico",
                WidthRequest = 30,
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            Grid.SetColumn(successImage, 0);
            gridStatusShow.Children.Add(successImage);

            lblBJConfirm = new Label
            {
                Text = "",
                FontSize = 25,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                WidthRequest = 220,
                StyleId = "lblBJConfirm"
            };
            Grid.SetColumn(lblBJConfirm, 1);
            gridStatusShow.Children.Add(lblBJConfirm);

            confirmGrid.Children.Add(gridStatusShow);
            mainGrid.Children.Add(confirmGrid);

            // Settings
            settingView = new SettingsView
            {
                VerticalOptions = LayoutOptions.EndAndExpand,
                StyleId = "settingView"
            };
            Grid.SetRow(settingView, 3);
            mainGrid.Children.Add(settingView);

            rootStack.Children.Add(mainGrid);
            this.Content = rootStack;
        }

        /// <summary>
        /// Its LoadDataTemplate runs each time the control template builds content, and each run
        /// returns fresh title content from the page.
        /// </summary>
        private sealed class PageTemplateLoader
        {
            internal object[] parentValues;
            internal NewConfirmPage root;
            internal object LoadDataTemplate() => root.CreateTitleTemplateContent();
        }

        private sealed class CorpItemTemplateLoader
        {
            internal object[] parentValues;
            internal NewConfirmPage root;
            internal object LoadDataTemplate() => new HeaderRowsTemplate(root).LoadDataTemplate();
        }

        private sealed class CorpGroupHeaderTemplateLoader
        {
            internal object[] parentValues;
            internal NewConfirmPage root;
            internal object LoadDataTemplate() => root.CreateNameItemTemplate().CreateContent();
        }
    }
}
