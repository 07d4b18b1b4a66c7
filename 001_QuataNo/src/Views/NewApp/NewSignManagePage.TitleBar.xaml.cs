/*
 * Builds the page's control template: a two-row grid with a title bar on top and the page's own
 * content below. The title bar holds a centred title, a back button on the leading side and an add
 * button on the trailing side, each wired to this page's click handlers.
 */
using QuataNo.Models;
using Syncfusion.ListView.XForms;
using Syncfusion.SfDataGrid.XForms;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
        private ControlTemplate CreatePageTemplate()
        {
            return new ControlTemplate(() =>
            {
                var grid = new Grid { RowSpacing = 0 };
                // Star heights split the grid proportionally: with RowSpacing 0, an 800-unit page
                // gives an 80-unit title row and a 720-unit content row.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.1, GridUnitType.Star) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.9, GridUnitType.Star) });

                var titleView = new QuataNo.Renderers.TitleView
                {
                    BackgroundColor = Color.FromHex("#F6F9FD")
                };

                var titleLabel = new Label
                {
                    Text = "我的印章",
                    BackgroundColor = Color.Transparent,
                    Padding = new Thickness(5, 5, 0, 5),
                    FontAttributes = FontAttributes.Bold,
                    LineBreakMode = LineBreakMode.NoWrap,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Center
                };
                // A dynamic resource re-applies the colour whenever the "Gray-Black" resource
                // entry changes, unlike a fixed colour.
                titleLabel.SetDynamicResource(Label.TextColorProperty, "Gray-Black");
                titleView.SetValue(QuataNo.Renderers.TitleView.ContentProperty, titleLabel);

                var backButton = new SfButton
                {
                    CornerRadius = new Thickness(4)
                };
                // The text, style and colour all come from resource keys, so the button's look is
                // set by the app's resources.
                backButton.SetDynamicResource(SfButton.TextProperty, "Back");
                backButton.SetDynamicResource(VisualElement.StyleProperty, "IconButtonStyle");
                backButton.SetDynamicResource(SfButton.TextColorProperty, "Gray-Black");
                backButton.Clicked += OnBackButtonClicked;
                titleView.SetValue(QuataNo.Renderers.TitleView.LeadingViewProperty, backButton);

                var addButton = new SfButton
                {
                    Text = "添加"
                };
                addButton.SetDynamicResource(VisualElement.StyleProperty, "TitleStringButtonStyle");
                addButton.WidthRequest = 50;
                // A locally set TextColor overrides any colour set by the style applied above.
                addButton.TextColor = Color.FromHex("#1482F7");
                addButton.CornerRadius = new Thickness(4);
                addButton.Clicked += OnAddButtonClicked;
                titleView.SetValue(QuataNo.Renderers.TitleView.TrailingViewProperty, addButton);

                // Added without Grid.SetRow, so the title bar sits in row 0.
                grid.Children.Add(titleView);

                // The ContentPresenter renders the page's Content in the second row.
                var presenter = new ContentPresenter();
                Grid.SetRow(presenter, 1);
                grid.Children.Add(presenter);

                return grid;
            });
        }
    }
}
