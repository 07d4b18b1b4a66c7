/*
 * Builds the page's title template in code: a back button is set as the leading view of a
 * TitleView whose title binds to the project name, and this header is stacked above a
 * ContentPresenter. Styles, colors and the icon glyph come from FindResource, which looks in the
 * page's resources before the application's.
 */
using QuataNo.Renderers;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace QuataNo.Views.BidOpen
{
    public partial class NewCBInfoPage : ContentPage
    {
        private View CreateTitleTemplateContent()
        {
            var backButton = new SfButton();
            backButton.Text = (string)FindResource("left");
            backButton.Style = (Style)FindResource("IconButtonStyle");
            backButton.TextColor = (Color)FindResource("Gray-Black");
            backButton.SetValue(SfBorder.CornerRadiusProperty, new Thickness(4d));
            backButton.Clicked += OnBackButtonClicked;

            var titleView = new TitleView();
            titleView.StyleId = "titleView";
            // TemplateBinding resolves against the templated parent, so the title follows that
            // parent's BindingContext.ProjectName.
            titleView.SetBinding(TitleView.TitleProperty, new TemplateBinding("BindingContext.ProjectName"));
            // HeadTruncation cuts long names at the start, keeping their end visible.
            titleView.SetValue(TitleView.LineBreakModeProperty, LineBreakMode.HeadTruncation);
            titleView.TextColor = (Color)FindResource("Gray-Black");
            titleView.SetValue(TitleView.LeadingViewProperty, backButton);

            var stackLayout = new StackLayout
            {
                Spacing = 0d,
                Padding = new Thickness(0d),
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            stackLayout.Children.Add(titleView);
            // The presenter shows the templated page content beneath the header.
            stackLayout.Children.Add(new ContentPresenter());
            return stackLayout;
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // Page resources take priority; the application-level indexer throws if the key is
            // absent there too.
            return Application.Current.Resources[key];
        }
    }
}
