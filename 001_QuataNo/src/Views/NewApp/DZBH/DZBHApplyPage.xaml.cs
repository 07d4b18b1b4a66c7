/*
 * Shows and obtains the electronic guarantee number for one project bid, then leads on to ordering
 * the guarantee. Each time the page appears it looks up a locally stored guarantee record for the
 * bid's ProjectBidId. If a record exists, the fetch button is hidden and the grid shows the
 * record; otherwise only the fetch button is shown. Fetching asks the service for a number, stores
 * the result locally and switches to the same grid view. Ordering needs that record in memory
 * first.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using QuataNo.Models.Entity;
using QuataNo.Data;
using QuataNo.Models.ApiEntity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHApplyPage : ContentPage
    {

        /// <summary>
        /// Local store of guarantee records, matched to the bid by ProjectBidId held as text.
        /// </summary>
        private BaseDAO<GuaranteeNumberEntity> dao;
        private BHPTProjectBidEntity _bhptNtt;
        private TradeInfoEntity _tradeNtt;
        /// <summary>
        /// Stays null until a record is found locally or fetched, and the order button checks it.
        /// </summary>
        private GuaranteeNumberEntity guaranteeNtt;

        BidOpenService _service = new BidOpenService();
        public DZBHApplyPage()
        {
            InitializeComponent();
        }

        public DZBHApplyPage(TradeInfoEntity tradeNtt, BHPTProjectBidEntity bhptNtt)
        {
            InitializeComponent();
            dao = new BaseDAO<GuaranteeNumberEntity>();
            // The page binds to the bid, while the grid gets the guarantee record as its own
            // context.
            BindingContext = bhptNtt;
            _bhptNtt = bhptNtt;
            _tradeNtt = tradeNtt;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            try
            {
                // Runs on every appearance, so coming back from a pushed page re-reads the store.
                // If several records share the id, the first is used.
                if (dao.GetList().Where(x => x.ProjectBidId == _bhptNtt.ProjectBidId.ToString()).Any())
                {
                    guaranteeNtt = dao.GetList().Where(x => x.ProjectBidId == _bhptNtt.ProjectBidId.ToString()).FirstOrDefault();
                    dzbhBtn.IsVisible = false;
                    dzbhGrid.BindingContext = guaranteeNtt;
                    dzbhGrid.IsVisible = true;
                }
                else
                {
                    dzbhBtn.IsVisible = true;
                    dzbhGrid.IsVisible = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup becomes a short toast instead of leaving this handler.
                DependencyService.Get<IToast>().ShortAlert("电子保函购买：" + ex.Message);
            }
        }

        /// <summary>
        /// 返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 获取电子保函
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void dzbhBtn_Clicked(object sender, EventArgs e)
        {
            // Sends the logged-in user's key with the bid id wrapped in an anonymous object.
            ApiRsltModel result = await _service.GuaranteeLgNumber(new HttpBaseModel<object>
            {
                AppUserKey = _tradeNtt.loginEntity.AppUserKey,
                Data = new { projectBidId = _bhptNtt.ProjectBidId }
            });
            if (result.Result)
            {
                guaranteeNtt = JsonConvert.DeserializeObject<GuaranteeNumberEntity>(result.Data.ToString());
                // Setting Id to KeyGuid before saving makes the stored record keyed by the
                // server's guid.
                guaranteeNtt.Id = guaranteeNtt.KeyGuid;
                dao.Save(guaranteeNtt);
                dzbhBtn.IsVisible = false;
                dzbhGrid.BindingContext = guaranteeNtt;
                dzbhGrid.IsVisible = true;
            }
            else
            {
                DependencyService.Get<IToast>().ShortAlert(result.Msg ?? "");
            }
        }

        /// <summary>
        /// 申请保函
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void dzbhOrderBtn_Clicked(object sender, EventArgs e)
        {
            // 跳转申请页
            if (guaranteeNtt == null)
            {
                DependencyService.Get<IToast>().ShortAlert("请先获取电子保函编码");
            } else {
                // Hands the guarantee, trade and bid entities on to the order page.
                await Navigation.PushAsync(new DZBHOrderPage(guaranteeNtt, _tradeNtt, _bhptNtt));
            }
        }

        /// <summary>
        /// 注意事项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void AboutBtnClieked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new DZBHAboutPage("申请电子保函 - 注意事项", ""));
        }
    }
}
