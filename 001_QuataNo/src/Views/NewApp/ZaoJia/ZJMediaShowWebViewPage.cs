/*
 * Shows a single web address in a Xamarin.Forms page. The string constructor first builds the XAML
 * layout, then points the page's WebView at that address, filling the width with no margin.
 */
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using QuataNo.Renderers;
using QuataNo.Views.Share;
using Newtonsoft.Json.Linq;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZJMediaShowWebViewPage : ContentPage
    {
        public ZJMediaShowWebViewPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent creates webView before
        /// any property on it is set.
        /// </summary>
        public ZJMediaShowWebViewPage(string url) : this()
        {
            // Parsing first makes a null, relative or malformed url throw here, before the WebView
            // loads anything.
            Uri uris = new Uri(url);
            webView.HorizontalOptions = LayoutOptions.Fill;
            // Keeps the view at the top while letting it take any spare vertical space.
            webView.VerticalOptions = LayoutOptions.StartAndExpand;
            webView.Source = new UrlWebViewSource
            {
                Url = uris.ToString()
            };
            //映射左右间距
            webView.Margin = new Thickness(0);
        }
       
        void OnBackButtonClicked(object sender, EventArgs e)
        {
          
          
        }

        private void webviewNavigated(object sender, WebNavigatedEventArgs e)
        {
           
        }


        private void webviewNavigating(object sender, WebNavigatingEventArgs e)
        {
           
        }

    }
}
