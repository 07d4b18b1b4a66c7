/*
 * Builds this page's chrome in code. A control template stacks a title bar above a
 * ContentPresenter that holds the page content, and a data template supplies a busy spinner. Both
 * look up styles, colors and icon text through FindResource, which checks the page's own resources
 * before the application's. The title bar's back and help buttons are wired to the page's click
 * handlers.
 */
using System;
using QuataNo.Renderers;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.MobileCA
{
    public partial class CertInfoPage : ContentPage
    {
        /// <summary>
        /// Page-level keys shadow application-level ones. A key found in neither falls through to
        /// the application dictionary's indexer, which throws for a missing key.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources[key];
        }

        private ControlTemplate CreatePageTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Spacing = 0
                };
                // Each instantiation of the template gets a fresh name scope, so the alert
                // button's name is registered only within that layout.
                var nameScope = new NameScope();
                NameScope.SetNameScope(layout, nameScope);

                var titleView = new TitleView
                {
                    BackgroundColor = Color.Transparent
                };
                titleView.SetValue(TitleView.TitleProperty, "证书详情");
                // The cast assumes the resource under this key is a Color; any other type throws
                // here.
                titleView.TextColor = (Color)FindResource("Gray-Black");

                var backButton = new SfButton
                {
                    Text = (string)FindResource("left"),
                    Style = (Style)FindResource("IconButtonStyle"),
                    TextColor = Color.Black,
                    CornerRadius = new Thickness(4)
                };
                backButton.Clicked += OnBackButtonClicked;
                titleView.SetValue(TitleView.LeadingViewProperty, backButton);

                var alertBtn = new SfButton
                {
                    StyleId = "alertBtn"
                };
                ((INameScope)nameScope).RegisterName("alertBtn", alertBtn);
                alertBtn.Style = (Style)FindResource("IconButtonStyle");
                alertBtn.CornerRadius = new Thickness(4);
                alertBtn.Text = (string)FindResource("question-circle");
                alertBtn.TextColor = Color.Black;
                alertBtn.Clicked += AlertBtnClieked;
                titleView.SetValue(TitleView.TrailingViewProperty, alertBtn);

                layout.Children.Add(titleView);
                // The ContentPresenter marks where the page's Content is placed, directly below
                // the title bar, because Spacing is zero.
                layout.Children.Add(new ContentPresenter());
                return layout;
            });
        }

        private DataTemplate CreateBusyIndicatorTemplate()
        {
            return new DataTemplate(() =>
            {
                var indicatorView = new ActivityIndicator
                {
                    StyleId = "indicatorView"
                };
                var nameScope = new NameScope();
                // The spinner is the root of its own name scope, so its name resolves within each
                // generated instance.
                NameScope.SetNameScope(indicatorView, nameScope);
                ((INameScope)nameScope).RegisterName("indicatorView", indicatorView);

                indicatorView.WidthRequest = 40;
                indicatorView.HeightRequest = 40;
                indicatorView.VerticalOptions = LayoutOptions.Center;
                indicatorView.Color = Color.FromRgb(86, 124, 215);
                indicatorView.BindingContext = popupLayout;
                // Running and visible are both set, so the spinner animates as soon as the
                // template is instantiated.
                indicatorView.IsRunning = true;
                indicatorView.IsVisible = true;
                return indicatorView;
            });
        }
    }
}
