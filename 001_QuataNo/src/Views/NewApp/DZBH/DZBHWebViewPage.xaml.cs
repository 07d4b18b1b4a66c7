/*
 * Shows the given address in a web view and keeps the popup layout open from each appearance of
 * the page until the web view reports a finished navigation; the back button pops the page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using QuataNo.Models;
using QuataNo.Views.Share;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHWebViewPage : ContentPage
    {
        public DZBHWebViewPage(string url)
        {
            InitializeComponent();
            // Parsing first makes a malformed or relative string throw here, before any loading
            // starts.
            Uri result = new Uri(url);
            webView.HorizontalOptions = LayoutOptions.Fill;
            webView.VerticalOptions = LayoutOptions.StartAndExpand;
            webView.Source = new UrlWebViewSource() { Url = result.ToString() };
        }


        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await this.Navigation.PopAsync();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the popup can reopen after returning from another page.
            popupLayout.IsOpen = true;
        }

        void webviewNavigating(object sender, WebNavigatingEventArgs e)
        {
        }

        void webviewNavigated(object sender, WebNavigatedEventArgs e)
        {
            // Navigated also fires for failed loads, so the popup closes either way.
            popupLayout.IsOpen = false;
        }
    }
}
