/*
 * Lists the bids of one trade and lets the user open one for multi-round quoting. The trade comes
 * either directly with a flag, or from a message whose PGuid becomes the trade key, with the login
 * taken from the app. Each time the page appears it fetches the bid list and binds it, or shows a
 * label when the status isn't "100". Selecting a bid first checks its status and opens
 * DLBJTestPage only when the check doesn't report it voided.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Views.BidOpen.DLBJ;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Binding = Xamarin.Forms.Binding;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidSelectedPage : ContentPage
    {
        private int _flag;
        private readonly BidOpenService _service = new BidOpenService();
        private Messages msg;
        private TradeInfoEntity _item = new TradeInfoEntity();

        public BidSelectedPage()
        {
            InitializeComponent();
        }

        public BidSelectedPage(TradeInfoEntity item, int flag):this()
        {
            _flag = flag;
            _item = item;
        }
        
        public BidSelectedPage(Messages msg):this()
        {
            this.msg = msg;
            // PGuid must be a valid GUID string, since a null or malformed value makes the Guid
            // constructor throw here.
            _item.KeyGuid=new Guid(msg?.PGuid);
            _item.loginEntity = App.Instance.LoginNtt;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, including the return from the quoting page, so the
            // list is fetched again each time.
            ApiResult apiResult = await _service.GetBidList(new ValueTuple<string, Guid, string, int>(_item.loginEntity.UserGuid, _item.KeyGuid, _item.loginEntity.DogId, 0));
            if (apiResult.status == "100")
            {
                // The payload is turned into text and read as a JSON array of bids.
                var result = JsonConvert.DeserializeObject<List<BidInfoModel>>(apiResult.data.ToString());
                bidCollection.ItemsSource = result;
            }
            else
            {
                label.IsVisible=true;
            }
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await  this.Navigation.PopAsync();
        }

        private async void bidCollection_SelectionChanged(object sender, Syncfusion.ListView.XForms.ItemSelectionChangedEventArgs e)
        {
            var bid =(BidInfoModel) e.AddedItems.FirstOrDefault();
            ApiResult result=await _service.CheckBidStatus(_item.loginEntity.UserGuid, bid.BidGuid,_item.loginEntity.DogId);
            // A true result means the sub-package was voided; the toast is shown and navigation
            // stops. A failed call has no data, which counts as not voided.
            if (Convert.ToBoolean(result.data))
            {
                DependencyService.Get<IToast>().LongAlert("已废标,无法进入多轮报价环节");
                return;
            }
            // The quoting page gets this page's title, the chosen bid and the trade item with its
            // login.
            await this.Navigation.PushAsync(new DLBJTestPage(bid,_item) { Title=this.Title});
        }
    }
}
