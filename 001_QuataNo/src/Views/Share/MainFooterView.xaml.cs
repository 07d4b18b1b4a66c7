/*
 * Footer bar whose two handlers push either the user-info page or the new-trade-info page onto the
 * enclosing navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.Share
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainFooterView : ContentView
	{
		public MainFooterView ()
		{
			InitializeComponent ();
		}

        protected async void OnUserInfoClicked(object sender, EventArgs e)
        {
            // Each click builds a new page, so repeated taps stack several copies.
            await Navigation.PushAsync(new MainUserInfoPage());
        }
        protected async void OnHomeClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new NewTradeInfoPage());
        }
    }
}
