/*
 * A Xamarin.Forms page that shows a countdown to a bid flow's scheduled time and lets the user
 * confirm a package choice. OnAppearing reads the server time and the flow record for the stored
 * bid model, then turns their difference into remaining ticks for a one-row list. When no time
 * remains, the page swaps its action buttons for a status panel. The confirm handler makes the
 * same swap and shows a toast.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class JTJZPage : global::Xamarin.Forms.ContentPage
    {
        private int _flag;
        private System.Timers.Timer _timer;
        private readonly QuataNo.Services.BidOpenService _service = new QuataNo.Services.BidOpenService();
        private QuataNo.Models.HttpModel.BidOpenModel _bmodel = new QuataNo.Models.HttpModel.BidOpenModel();
        private QuataNo.Models.Entity.TradeInfoEntity _item = new QuataNo.Models.Entity.TradeInfoEntity();
        private QuataNo.Models.BidOpenModel.BidOpenAPIDTO _input = new QuataNo.Models.BidOpenModel.BidOpenAPIDTO();

        public JTJZPage (QuataNo.Models.BidOpenModel.BidOpenAPIDTO input, QuataNo.Models.HttpModel.BidOpenModel bmodel, QuataNo.Models.Entity.TradeInfoEntity item, int flag)
        {
            this._flag  = flag;
            this._input = input;
            this._bmodel = bmodel;
            this._item   = item;
this.InitializeComponent ();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            var Time = await _service.GetServerTimeAsync();
           
            var actionResult = _service.GetFlowId(_bmodel);
            if (actionResult.status == "100")
            {
                // The flow data is parsed only when the call reports status "100"; any other
                // status leaves the list without items.
                var FlowModel = (Newtonsoft.Json.JsonConvert.DeserializeObject<QuataNo.Models.BidOpenModel.FlowStatusDto>(actionResult.data.ToString()));
                // Duration() makes the gap non-negative, so the check below decides the sign:
                // IstTime 10:05 against server 10:00 keeps five minutes of ticks, while the
                // reverse gives 0.
                TimeSpan Retval = FlowModel.IstTime.Subtract(Convert.ToDateTime(Time.data)).Duration();
                long Ticks  = 0;
                if (FlowModel.IstTime > Convert.ToDateTime(Time.data)) {
                    Ticks = Retval.Ticks;
                }
                var pageModelList = new List<Models.BidOpenModel.CountDownViewModel>
                {
                    new Models.BidOpenModel.CountDownViewModel(Ticks, "开标记录", null),
                };
                
                listView.ItemsSource= pageModelList;
                // Zero ticks means the scheduled time has passed, so the finished state is shown
                // at once.
                if (Ticks == 0)
                {
                    FinishBtnStatus(false);
                }
            }
            
            // The height is set to 72 whether or not the flow lookup succeeded.
            listView.HeightRequest = 72;
        }

       /// <summary>
       /// Hides the button and time grids and shows the status grid.
       /// </summary>
       private void  FinishBtnStatus(bool stopTimer=true)
        {
            gridBtn.IsVisible = false;
            gridStatusShow.IsVisible = true;
            gridTiem.IsVisible = false;
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 兼投不兼中进行中标确认
        /// </summary>
        protected async void OnConfirmButtonClicked(object sender, EventArgs e)
        {
            // The visibility, label and toast changes are run on the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                FinishBtnStatus(); 
                lblBJConfirm.Text = " 分包已选择";

                DependencyService.Get<QuataNo.Services.IToast>().LongAlert("分包已选择");
            });
        }
    }
}
