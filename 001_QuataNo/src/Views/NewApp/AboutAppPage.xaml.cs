/*
 * Shows an about screen whose three buttons each push another page. Two buttons fetch content by
 * id from BidOpenService and open it in a HelpWebViewPage, and the third opens AboutFLYPage. Every
 * click disables all three buttons until the page reappears or the fetch fails.
 */
using System;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutAppPage : ContentPage
    {
        public int Version;
        public AboutAppPage()
        {
            InitializeComponent();
            // The version is read once, when the page is constructed.
            var versionManager = DependencyService.Get<IVersionManager>();
            Version = versionManager.GetVersion();
        }
        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This turns the buttons back on when the user returns from a pushed page.
            fwxyBtn.IsEnabled = true;
            ysBtn.IsEnabled = true;
            aboutAppBtn.IsEnabled = true;
        }

        private async void YsBtnClicked(object sender, EventArgs e)
        {
            fwxyBtn.IsEnabled = false;
            ysBtn.IsEnabled = false;
            aboutAppBtn.IsEnabled = false;
            try
            {
                // Id "-2" pairs with mode 2 on the help page, just as "-1" pairs with mode 1 in
                // FwxyBtnClicked.
                var result =  await new BidOpenService().GetNewsById("-2");
                await Navigation.PushAsync(new HelpWebViewPage(result.data.ToString(), 2));
            }
            catch (Exception)
            {
                // After a failed fetch or push, no new page appears, so the buttons are re-enabled
                // here; the exception is otherwise dropped.
                fwxyBtn.IsEnabled = true;
                ysBtn.IsEnabled = true;
                aboutAppBtn.IsEnabled = true;
            }
        }

        private async void FwxyBtnClicked(object sender, EventArgs e)
        {
            fwxyBtn.IsEnabled = false;
            ysBtn.IsEnabled = false;
            aboutAppBtn.IsEnabled = false;
            try
            {
                var result = await new BidOpenService().GetNewsById("-1");
                await Navigation.PushAsync(new HelpWebViewPage(result.data.ToString(), 1));
            }
            catch (Exception)
            {
                fwxyBtn.IsEnabled = true;
                ysBtn.IsEnabled = true;
                aboutAppBtn.IsEnabled = true;
            }
        }

        private async void aboutAppBtnClicked(object sender, EventArgs e)
        {
            fwxyBtn.IsEnabled = false;
            ysBtn.IsEnabled = false;
            aboutAppBtn.IsEnabled = false;
            await Navigation.PushAsync(new AboutFLYPage());
        }
    }
}
