/*
 * Page that, whenever it appears, fetches the bids for the constructor's trade item via
 * GuaranteeBid, lists them, and opens DZBHApplyPage for a tapped bid with a nonzero MarginAmount.
 */
using System;
using System.Collections.Generic;
using QuataNo.Models.ApiEntity;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.ViewModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.DZBH {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class DZBHBidPage : ContentPage {
		TradeInfoEntity _item;
		List<BHPTProjectBidEntity> _bHPTProjectBidNtts = new List<BHPTProjectBidEntity> ();
		BidOpenService _service = new BidOpenService ();
		public DZBHBidPage (TradeInfoEntity item) {
			InitializeComponent ();
			_item = item;
		}
		/// <summary>
		/// Runs on every appearance, including the return from the apply page, so the list is
		/// fetched again each time; when Result is false the earlier ItemsSource stays.
		/// </summary>
		protected async override void OnAppearing () {
			base.OnAppearing ();
			var result = await _service.GuaranteeBid (new HttpBaseModel<object> {
				AppUserKey = _item.loginEntity.AppUserKey,
				Data = new { projectBidGuid = _item.KeyGuid }
			});
			if (result.Result) {
				// Relies on result.Data's ToString yielding JSON text for a list of bid entities.
				listView.ItemsSource = JsonConvert.DeserializeObject<List<BHPTProjectBidEntity>> (result.Data.ToString ());
			}
		}

		async void OnBackButtonClicked (System.Object sender, System.EventArgs e) {
			await Navigation.PopAsync ();
		}

		async void listView_ItemTapped (System.Object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e) {
			if (e.ItemData != null) {
				var entity = e.ItemData as BHPTProjectBidEntity;
				// A zero margin stops here with a short toast instead of navigating.
				if (entity.MarginAmount == 0) {
					DependencyService.Get<IToast>().ShortAlert("保证金金额为0，无法申请电子保函");
					return;
				}
				// Navigation failures become a toast with the exception message rather than
				// escaping this async void handler.
				try {
					await Navigation.PushAsync (new DZBHApplyPage (_item,entity));
				} catch (Exception ex) {
					DependencyService.Get<IToast> ().ShortAlert ("电子保函："+ex.Message);
				}
			}
		}
	}
}
