/*
 * Loads a list of bid entries from BidOpenService whenever the page appears, binds it to the
 * collection view, and opens a follow-up page for the entry the user selects. The constructor's
 * four arguments are stored in fields and reused both to build the request and to construct the
 * next page. _flag picks the request variant and also which page follows a selection.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReplyBidListPage : ContentPage
    {
        private readonly BidOpenService _service = new BidOpenService();

        private int _flag;
        private BidOpenModel _bmodel = new BidOpenModel();
        private TradeInfoEntity _item = new TradeInfoEntity();
        private BidOpenAPIDTO _input = new BidOpenAPIDTO();

        public ReplyBidListPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item, int flag)
        {
            InitializeComponent();
            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
        }

        public ReplyBidListPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // The request sends the user guid, trade key, DogId and flag as one tuple. Because
            // this runs on every appearance, popping back from a pushed page reloads the list.
            var result = await _service.GetBidList((_item.loginEntity.UserGuid, _item.KeyGuid,_item.loginEntity.DogId, _flag));
            // Only status "100" counts as success; result.data is turned back into text and parsed
            // into BidInfoModel items.
            if (result.status == "100")
            {
                var data = JsonConvert.DeserializeObject<List<Models.Entity.BidInfoModel>>(result.data.ToString());
                bidCollection.ItemsSource = data;
            }
            else
            {
                // On any other status the previous ItemsSource is left unchanged and the label is
                // shown.
                label.IsVisible = true;
            }
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void BidCollection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // FirstOrDefault yields null when the selection is cleared, and that null is still
            // handed to the next page.
            var selectedItem = (Models.Entity.BidInfoModel)e.CurrentSelection.FirstOrDefault();
            // Flag 0 opens BidOpenYY_JS, flag 1 opens EvaluationReply, and any other value ignores
            // the selection.
            switch (_flag)
            {
                case 0:
                    await Navigation.PushAsync(new BidOpenYY_JS(_input, _bmodel, _item, _flag, selectedItem) { Title = _input.ProjectName });
                    break;
                case 1:
                    await Navigation.PushAsync(new EvaluationReply(_input, _bmodel, _item, _flag, selectedItem) { Title = _input.ProjectName });
                    break;
                default:
                    break;
            }

        }
    }
}
