/*
 * Shows the announcement messages linked to one trade item for the logged-in user. The
 * four-argument constructor stores the item and binds the page to it. Each time the page appears,
 * it asks BidOpenService for that user's announcements filtered by the item's KeyGuid and fills
 * listView. InitControl then shows either the message grid or the empty-state view.
 */
using System;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GGInfoPage : ContentPage
    {
        #region 变量参数

        private int _flag;
        private BidOpenAPIDTO _input = new BidOpenAPIDTO();
        private BidOpenModel _bmodel = new BidOpenModel();
        private TradeInfoEntity _item = new TradeInfoEntity();
        private LoginEntity _lgNtt;
        private readonly BidOpenService _service = new BidOpenService();

        #endregion

        #region 构造函数

        public GGInfoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent builds the controls
        /// before the item becomes the binding context.
        /// </summary>
        public GGInfoPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item,int flag) : this()
        {
            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
            BindingContext = item;
        }

        #endregion

        #region 页面加载
        protected override void OnAppearing()
        {
            base.OnAppearing();
            var lginfo = App.Instance.LoginNtt;
            // Runs on every appearance, so the list is reloaded each time; page index 1 with a
            // page size of 1000 fetches the messages in one request.
            var json = _service.GetUserMessage(new MessageInputPage()
            {
                UserGuid = lginfo.UserGuid,
                MessageType = (int)MessageType.公告,
                Pguid = _item.KeyGuid.ToString(),
                PageIndex = 1,
                PageSize = 1000
            });
            // A null result and an empty list both fall back to the empty-state view.
            if (json.result != null)
            {
                var list = json.result.list;
                listView.ItemsSource = list;
                if (list.Count > 0)
                {
                    InitControl(true);
                }
                else
                {
                    InitControl(false);
                }
            }
            else
            {
                InitControl(false);
            }
        }

        void InitControl(bool isVisible)
        {
            // Keeps the two views mutually exclusive: true shows gridMessage and hides nomessage,
            // and false does the reverse.
            nomessage.IsVisible = !isVisible;
            gridMessage.IsVisible = isVisible;
        }
        #endregion

        #region 按钮点击

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        #endregion
    }
}
