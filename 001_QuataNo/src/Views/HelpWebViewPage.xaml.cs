/*
 * Shows a caller-supplied HTML fragment in a web view, titled according to a numeric type code.
 * The fragment is wrapped in html and body tags, the title is exposed through a binding context,
 * and the popup layout closes once the web view finishes navigating.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpWebViewPage : ContentPage
    {
        public HelpWebViewPage()
        {
            InitializeComponent();
        }

        public HelpWebViewPage(string html, int type)
        {
            InitializeComponent();

            // The fragment is inserted unescaped, so its markup renders as given.
            webView.Source = new HtmlWebViewSource
            {
                Html = $@"<html>
                <body>
                    {html}
                </body>
                </html>"
            };
            var title = string.Empty;
            // Types 4 and 5 share a title; any other value leaves the title empty.
            switch (type)
            {
                case 1:
                    title="服务协议";
                    break;
                case 2:
                    title="隐私政策";
                    break;
                case 3:
                    title="用户帮助";
                    break;
                case 4:
                case 5:
                    title="示例应用";
                    break;
            }
            BindingContext = new WebViewModel { Title = title };
            webView.Margin = new Thickness(0);//防止出问题
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

        }

        async void OnBackButtonClicked(object sender, EventArgs e)
        {
           await Navigation.PopAsync();
        }

   
        void webviewNavigated(object sender, WebNavigatedEventArgs e)
        {
            // This runs after every completed navigation, including the initial HTML load.
            popupLayout.IsOpen = false;
        }

        void webviewNavigating(object sender, WebNavigatingEventArgs e)
        {
         
        }

    }
}
