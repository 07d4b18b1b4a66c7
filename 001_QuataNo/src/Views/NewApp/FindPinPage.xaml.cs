/*
 * Page offering two PIN actions, each pushing its own page; both buttons are disabled on tap and
 * enabled again in OnAppearing when the page shows again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FindPinPage : ContentPage
	{
		public FindPinPage()
		{
			InitializeComponent();
		}

		async void OnBackButtonClicked(object sender, System.EventArgs e)
		{
			await Navigation.PopAsync();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Runs on each return from a pushed page, undoing the disabling done by the click
			// handlers.
			changeBtn.IsEnabled = true;
			resetBtn.IsEnabled = true;
		}

		async void OnResetPinClicked(object sender, System.EventArgs e)
		{
			// Disabling both before awaiting the push blocks repeated taps from stacking duplicate
			// pages.
			changeBtn.IsEnabled = false;
			resetBtn.IsEnabled = false;
			await Navigation.PushAsync(new NewResetPinPage());
		}

		async void OnChangePinClicked(object sender, System.EventArgs e)
		{
			changeBtn.IsEnabled = false;
			resetBtn.IsEnabled = false;
			await Navigation.PushAsync(new NewChangePinPage());
		}
	}
}
