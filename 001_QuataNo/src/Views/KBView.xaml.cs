/*
 * Opens a bid project from a tapped list row. The tap shows a popup and builds a BidOpenModel from
 * the row and the logged-in user. SendCallBackEvent then fetches the project's detail form. If the
 * bidder has not signed in, it posts a sign-in and fetches the details again. It then asks the
 * service for the flow stage and pushes the page for that stage. Every return path closes the
 * popup, so the popup acts as a busy indicator for the whole sequence.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json; 
using Syncfusion.ListView.XForms; 
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace QuataNo.Views
{ 
[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class KBView : ContentView
	{

		public delegate void SendCallBackEventHandler(BidOpenModel bidOpenNtt);
        BidOpenService _service = new BidOpenService();
        BidOpenModel _bidOpenNtt;
        public QuataNo.Models.BidOpenModel.WebSocketViewModel websocket; 
        WebViewCommonPage zbggPage;
        private TradeInfoEntity item = new TradeInfoEntity();
        public KBView()
		{
			InitializeComponent();
		}

        public async  void SendCallBackEvent(BidOpenModel bidOpenNtt)
        {
            _bidOpenNtt = bidOpenNtt;
            item = bidOpenNtt.Item;
            var userEntity = item.loginEntity;
            var getDetailFormDataResult = await _service.GetDetailFormDataAsync(bidOpenNtt);

            // Null detail data means the user has not joined the project, so a toast is shown and
            // no page is opened.
            if (getDetailFormDataResult.data == null)
            {
                DependencyService.Get<IToast>().LongAlert("未加入到此项目，上传投标文件后才能开标。");
                popupLayout.IsOpen = false;
                return;
            }


            // The data value is turned back into JSON text with ToString before being read as
            // BidOpenAPIDTO.
            var bidDto = JsonConvert.DeserializeObject<BidOpenAPIDTO>(getDetailFormDataResult?.data.ToString());
            if (bidDto?.SignStatus == "未签到")
            {

                // Serializing the model and reading it back as BidOpenParamSignModel copies every
                // property whose JSON name matches. The corporation name and phone from the
                // current login are then added.
                var param = JsonConvert.DeserializeObject<BidOpenParamSignModel>(JsonConvert.SerializeObject(bidOpenNtt));
                param.corpName = App.Instance.LoginNtt.Name;
                param.corpPhone = App.Instance.LoginNtt.Phone;
                var signResult = await _service.setSignStatus(param);

                // Any status other than "100" counts as failure, and the server message is shown
                // as is.
                if (signResult.status != "100")
                {
                    DependencyService.Get<IToast>().LongAlert(signResult.message);
                    popupLayout.IsOpen = false;
                    return;
                }
                new SignPage(new BidOpenInput() { UserGuid = userEntity.UserGuid, PInfo = item }) { Title = "项目签到" };
                // The details are fetched again so the status check below sees the state after
                // signing in.
                getDetailFormDataResult = await _service.GetDetailFormDataAsync(bidOpenNtt);
                bidDto = JsonConvert.DeserializeObject<BidOpenAPIDTO>(getDetailFormDataResult.data.ToString());
            }


            // If the status still reads not signed in after the sign-in call, the popup closes
            // without a message.
            if (bidDto?.SignStatus == "未签到")
            {
                popupLayout.IsOpen = false;
                return;
            }
            bidDto.ClassId = bidOpenNtt.ClassId;
            // The flow stage lookup is synchronous here. When its status is not "100", the stage
            // stays at 1 and the sign page opens.
            var getFlowIdResult = _service.GetFlowId(bidOpenNtt);
            int FlowId = 1;
            if (getFlowIdResult.status == "100")
            {
                FlowId =JsonConvert.DeserializeObject<FlowStatusDto>(getFlowIdResult.data.ToString()).FlowID;
            }
            // Stages 1 and 2 open the sign page, 3 the decryption page, 4 the bid-reading record
            // and 5 confirmation. Any other value pushes no page but still closes the popup.
            switch (FlowId)
            {
                case 1:
                case 2://正常进入
                    await Navigation.PushAsync(new BidOpen.NewSignPage(bidDto, bidOpenNtt, item) { Title= item.ProjectName });
                    break;
                case 3://进入解密页面
                    await Navigation.PushAsync(new QuataNo.Views.BidOpen.NewDecryptPage(bidDto, bidOpenNtt, item) { Title = item.ProjectName });//开标解密页
                    break;
                case 4://进入唱标记录页面
                    // Stages 4 and 5 write the stage back onto the model before handing it to the
                    // page.
                    bidOpenNtt.FlowId = 4;
                    await Navigation.PushAsync(new BidOpen.NewCBInfoPage(bidDto, bidOpenNtt, item) { Title = item.ProjectName });
                    break;
                case 5:
                    bidOpenNtt.FlowId = 5;
                    await Navigation.PushAsync(new BidOpen.NewConfirmPage(bidDto, bidOpenNtt, item) { Title = item.ProjectName });
                    break; 
            }

            // When the field holds a page, that page is removed from the navigation stack after
            // the new page is pushed.
            if (zbggPage != null) Navigation.RemovePage(zbggPage);

            popupLayout.IsOpen = false; 
        }

        /// <summary>
        /// Key fields are converted to strings for BidOpenModel. The login entity is attached to
        /// the row so SendCallBackEvent can read the user from it.
        /// </summary>
        void GoItemPage(TradeInfoEntity item)
        {
            var userEntity = App.Instance.LoginNtt;
            item.loginEntity = userEntity;
            var bidOpenNtt = new BidOpenModel()
            { 
                UserGuid = userEntity.UserGuid,
                KeyValue = item.KeyValue.ToString(),
                ClassId = item.ClassId.ToString(),
                ProjectName = item.ProjectName,
                KeyGuid = item.KeyGuid.ToString(),
                Item = item
            };
            // This call is not awaited. SendCallBackEvent is async void, so control returns here
            // at its first await.
            SendCallBackEvent(bidOpenNtt);
        }
         

        private void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Taps with no item data are ignored and leave the popup closed.
            if (e.ItemData == null) return;

            popupLayout.IsOpen = true; 
            var Tradeitem = e.ItemData as TradeInfoEntity; 
            GoItemPage(Tradeitem);
        }
    }
}
