/*
 * Builds, in code, the content for the page's control template and its busy indicator. The
 * template stacks a title bar above a ContentPresenter. The title bar's title follows the
 * templated page's binding context, and its leading slot holds a back button. Colours, text and
 * styles come from GetStaticResource, which checks page resources, then application resources.
 */
using System.Collections.Generic;
using QuataNo.Models;
using QuataNo.Services;
using Newtonsoft.Json;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia {
    /// <summary>
    /// 活动详情
    /// </summary>
    [XamlFilePath("Views\\NewApp\\ZaoJia\\ZJActivityInfoPage.xaml")]
    public partial class ZJActivityInfoPage : ContentPage {

        /// <summary>
        /// 页面模板：标题栏（带返回按钮）+ 页面内容
        /// </summary>
        private object CreatePageTemplateContent() {
            var layout = new StackLayout {
                Spacing = 0
            };

            var titleView = new QuataNo.Renderers.TitleView {
                BackgroundColor = Color.FromRgb(246, 249, 253)
            };
            // TemplateBinding resolves against the templated page, so the title shows the Name
            // property of the page's binding context.
            titleView.SetBinding(QuataNo.Renderers.TitleView.TitleProperty, new TemplateBinding("BindingContext.Name"));
            titleView.SetValue(QuataNo.Renderers.TitleView.FontFamilyProperty, "FandolHei-Regular");
            titleView.TextColor = (Color)GetStaticResource("Gray-Black");

            var backButton = new SfButton {
                Text = (string)GetStaticResource("Back"),
                Style = (Style)GetStaticResource("IconButtonStyle"),
                TextColor = (Color)GetStaticResource("Gray-Black")
            };
            backButton.SetValue(SfBorder.CornerRadiusProperty, new Thickness(4));
            backButton.Clicked += OnBackButtonClicked;
            titleView.SetValue(QuataNo.Renderers.TitleView.LeadingViewProperty, backButton);

            layout.Children.Add(titleView);
            // The ContentPresenter is where the page's own content appears; without it the
            // template would show only the title bar.
            layout.Children.Add(new ContentPresenter());
            return layout;
        }

        /// <summary>
        /// 弹窗加载指示器
        /// </summary>
        private object CreateBusyIndicatorContent() {
            // Created already running and visible, so it animates as soon as it is displayed.
            var indicatorView = new ActivityIndicator {
                StyleId = "indicatorView",
                WidthRequest = 40,
                HeightRequest = 40,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.FromRgb(86, 124, 215),
                BindingContext = popupLayout,
                IsRunning = true,
                IsVisible = true
            };
            return indicatorView;
        }

        private object GetStaticResource(string key) {
            if (Resources != null && Resources.TryGetValue(key, out var value)) {
                return value;
            }
            // Page resources take precedence, so a key defined at both levels resolves to the
            // page's value.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            // Callers cast the result directly to Color, Style or string, so a missing key fails
            // here with its name.
            throw new KeyNotFoundException(key);
        }
    }
}
