/*
 * Lets the user submit editor text against one bid and reports the outcome in a toast. The
 * constructor fills a request model from the bid id, the app's company name and the login's DogId.
 * The add handler copies the editor text into that model, sends it through the service, then
 * closes the page.
 */
using System;
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Renderers;
using QuataNo.Services;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidOpenYY_JS : ContentPage
    {
        private BidOpenAPIDTO _input = new BidOpenAPIDTO();
        private BidOpenModel _bmodel = new BidOpenModel();
        private TradeInfoEntity _item = new TradeInfoEntity();
        private BidInfoModel _bid = new BidInfoModel();
        private BidOpenService _service = new BidOpenService();
        private int _flag;
        private BidOpenYYModel _queryModel;
        public BidOpenYY_JS(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item, int flag, BidInfoModel bid)
        {
            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
            _bid = bid;
            // Built once per page; DogId goes through Convert.ToInt32, so a value that can't be
            // converted throws here and the page is never created.
            _queryModel=new BidOpenYYModel
            {
                BidID = _bid.BidInfoId,
                CorpName = App.Instance.AppCorpNtt.CorpName,
                DogId = Convert.ToInt32(_item.loginEntity.DogId),
                empDogID = -1
            };
            InitializeComponent();
            // Bindings resolve against the trade item, not the request model.
            this.BindingContext = item;
        }


        protected async void OnBackButtonClicked(object sender, System.EventArgs e)
        {
            await Navigation.PopAsync();
        }


        protected async void OnYYAddClicked(object sender, System.EventArgs e)
        {
            // The popup stays open across the service call.
            popupLayout.IsOpen = true;
            _queryModel.TxtContent = ContentEditor.Text;
            var result = await _service.setKBGCYY(_queryModel);
            // Any status other than "100" is shown using the server's message.
            if (result.status != "100")
            {
                Xamarin.Forms.DependencyService.Get<QuataNo.Services.IToast>().LongAlert(result.message);
            }
            else
            {
                Xamarin.Forms.DependencyService.Get<QuataNo.Services.IToast>().LongAlert("添加成功");
            }
           
            // The page is popped on failure too, so the user leaves the page even if the add
            // failed.
            await Navigation.PopAsync();
            popupLayout.IsOpen = false;

        }

    }
}
