/*
 * Builds the page's title bar in code: a stack holding a title view bound to the templated
 * parent's project name, with a back button as its leading view, and a content presenter below it.
 * Resources are looked up in the page first, then in the application. Each size change switches
 * the collection to measuring every item.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using QuataNo.Renderers;
using Syncfusion.DataSource;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
namespace QuataNo.Views.BidOpen
{
    public partial class NewConfirmPage : ContentPage
    {
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            try
            {
                // Any exception is swallowed, so a collection that is not yet created leaves
                // sizing unchanged.
                this.collection.ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems;
            }
            catch (Exception ex)
            {
            }
        }

        View CreateTitleTemplateContent()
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
            // The template binding resolves the path against the templated parent, not this
            // layout.
            titleView.SetBinding(TitleView.TitleProperty, new TemplateBinding("BindingContext.ProjectName"));
            titleView.SetValue(TitleView.LineBreakModeProperty, LineBreakMode.TailTruncation);
            titleView.TextColor = (Color)GetResource("Gray-Black");

            var backButton = new SfButton
            {
                Text = (string)GetResource("left"),
                Style = (Style)GetResource("IconButtonStyle"),
                TextColor = (Color)GetResource("Gray-Black"),
                CornerRadius = new Thickness(4)
            };
            backButton.Clicked += OnBackButtonClicked;
            titleView.SetValue(TitleView.LeadingViewProperty, backButton);

            layout.Children.Add(titleView);
            // Holds the templated page content beneath the title view.
            layout.Children.Add(new ContentPresenter());
            return layout;
        }

        object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            // Reached when the page has no such key.
            return Application.Current.Resources[key];
        }
    }
}
