/*
 * Gives the page a custom chrome by replacing its visual root with a template: a vertical stack
 * holding a title bar on top and a ContentPresenter below, where the page's own Content appears.
 * The title bar carries a back button on the leading side and an add button on the trailing side,
 * each wired to a click handler of this page. Colours, styles and icon text are looked up first in
 * the page's resources and then in the application's.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using QuataNo.Models;
using QuataNo.Renderers;
using Plugin.FilePicker;
using Path = System.IO.Path;

namespace QuataNo.Views.BidOpen
{
    public partial class BidOpenYY_CG : ContentPage
    {
        public BidOpenYY_CG()
        {
            InitializeComponent();
            // Setting this after InitializeComponent means the page's Content is kept and shown
            // inside the template's ContentPresenter.
            ControlTemplate = new ControlTemplate(CreatePageTemplate);
        }

        private View CreatePageTemplate()
        {
            var layout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var titleView = new TitleView
            {
                StyleId = "titleView"
            };

            var nameScope = new NameScope();
            // Registering the title view in a name scope on the root layout lets lookups by the
            // name "titleView" within the template find it.
            NameScope.SetNameScope(layout, nameScope);
            ((INameScope)nameScope).RegisterName("titleView", titleView);

            titleView.SetValue(TitleView.TitleProperty, "质疑");
            titleView.BackgroundColor = Color.FromHex("#F6F9FD");
            titleView.TextColor = (Color)FindResource("Gray-Black");

            var leadingLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            var backButton = new SfButton
            {
                Text = (string)FindResource("left"),
                Style = (Style)FindResource("IconButtonStyle"),
                TextColor = (Color)FindResource("Gray-Black")
            };
            // The corner radius is set as an attached SfBorder property with a uniform 4 on every
            // corner.
            backButton.SetValue(SfBorder.CornerRadiusProperty, new Thickness(4));
            backButton.Clicked += OnBackButtonClicked;
            leadingLayout.Children.Add(backButton);
            titleView.SetValue(TitleView.LeadingViewProperty, leadingLayout);

            var trailingLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Start
            };

            var addButton = new SfButton
            {
                FontSize = 16,
                Text = "新增",
                Style = (Style)FindResource("IconButtonStyle"),
                TextColor = (Color)FindResource("Blue")
            };
            addButton.SetValue(SfBorder.CornerRadiusProperty, new Thickness(4));
            addButton.Clicked += OnYYAddClicked;
            addButton.WidthRequest = 60;
            trailingLayout.Children.Add(addButton);
            titleView.SetValue(TitleView.TrailingViewProperty, trailingLayout);

            layout.Children.Add(titleView);
            // This slot renders the page's own Content beneath the title bar.
            layout.Children.Add(new ContentPresenter());
            return layout;
        }

        private object FindResource(string key)
        {
            // Page resources win over application resources with the same key; if neither holds
            // the key, the application indexer throws instead of returning null.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }
    }
}
