/*
 * Fetches a news entry through BidOpenService when the help button is tapped and opens
 * HelpWebViewPage with its data on status "100", or shows a toast otherwise. The button is
 * disabled while navigating and re-enabled each time the page appears.
 */
using System;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HelpPage : ContentPage
    {
        private readonly BidOpenService _service = new BidOpenService();
        private readonly IToast _itoast = DependencyService.Get<IToast>();

        public HelpPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Undoes the disabling done in helpBtn_Clicked once the pushed page is popped.
            helpBtn.IsEnabled = true;
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void helpBtn_Clicked(object sender, EventArgs e)
        {
            var result = await _service.GetNewsById("-3");
            // Any other status, including an empty one, shows the toast instead.
            if (result.status == "100")
            {
                // Disabling before the push stops repeated taps from pushing several web pages.
                helpBtn.IsEnabled = false;
                await Navigation.PushAsync(new HelpWebViewPage(result.data.ToString(), 3));
            }
            else {
                _itoast.LongAlert("用户帮助正在建设中");
            }
        }
    }
}
