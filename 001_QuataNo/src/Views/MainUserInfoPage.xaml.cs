/*
 * Shows the logged-in user's page and routes to the user info, help and settings pages. The
 * constructor loads the login and goes to the login page if none exists; OnAppearing loads it once
 * a login becomes available. The login and first cert user are kept in fields and passed to the
 * user info page. The three navigation buttons are disabled on tap and re-enabled by OnAppearing
 * or after a failed help fetch, which blocks repeated taps.
 */
using System;
using System.Linq;
using QuataNo.Renderers;
using QuataNo.Services;
using QuataNo.Models.Entity;
using QuataNo.Views.NewApp;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;

namespace QuataNo.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MainUserInfoPage : ContentPage
	{										  
		private readonly BidOpenService _service = new BidOpenService();
		private CertUserEntity _cuNtt;
		private LoginEntity _lgNtt;
		private List<CertUserEntity> _cuNttList;
		public MainUserInfoPage()
		{
			InitializeComponent();
			GetLogin();
		}
		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Coming back from the login page: load the login data that was missing at construction.
			if (_lgNtt == null && new LoginService().GetLogin().Result)
				GetLogin();
			usrBtn.IsEnabled = true;
			helpBtn.IsEnabled = true;
			setBtn.IsEnabled = true;
		}
		public async void GetLogin()
		{
			var result = new LoginService().GetLogin();
			if (!result.Result)
			{
				 await Shell.Current.GoToAsync("LoginPage");
				return;
			}
			// The page binds to the login entity, so the XAML bindings read from it.
			_lgNtt = result.ResultValue as LoginEntity;
			BindingContext = _lgNtt;

			try { 
			_cuNttList= App.Instance.CertUserNtts;
			// A null or empty list leaves _cuNtt null, and that null is passed to NewUserInfoPage.
			_cuNtt = _cuNttList?.FirstOrDefault();
			}
			catch (Exception)
			{
				//ignored
			}
		}
		protected void OnBackButtonClicked(object sender, EventArgs e)
		{
		}
		protected async void OnHelpButtonClicked(object sender, EventArgs e)
		{
			setBtn.IsEnabled = false;
			usrBtn.IsEnabled = false;
			helpBtn.IsEnabled = false;
			var o = await _service.GetNewsById("-3");
			// Only status "100" counts as success; its data becomes the help page content.
			if (o.status == "100")
			{
				await Navigation.PushAsync(new HelpWebViewPage(o.data.ToString(), 3));
			}
			else
			{
				DependencyService.Get<IToast>().LongAlert("网络卡顿稍后再试");
				// No page was pushed, so OnAppearing will not run again to re-enable the buttons.
				setBtn.IsEnabled = true;
				usrBtn.IsEnabled = true;
				helpBtn.IsEnabled = true;
			}
		}
		private async void OnSettingBtnClicked(object sender, EventArgs e)
		{
			setBtn.IsEnabled = false;
			usrBtn.IsEnabled = false;
			helpBtn.IsEnabled = false;
			await Navigation.PushAsync(new NewSettingPage());
		}
		private async void UsrBtn_Clicked(object sender, EventArgs e)
		{
			usrBtn.IsEnabled = false;
			helpBtn.IsEnabled = false;
			setBtn.IsEnabled = false;
			await Navigation.PushAsync(new NewUserInfoPage(_cuNtt, _lgNtt));
		}

		private void DingdanBtn_Clicked(object sender, EventArgs e)
		{
			DependencyService.Get<IToast>().LongAlert("建设中");
		}
	}
}
