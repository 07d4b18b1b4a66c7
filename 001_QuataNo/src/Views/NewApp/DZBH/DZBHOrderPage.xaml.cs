/*
 * Shows the guarantee products fetched from the service and lets the user apply for one or read
 * its provider details. The user, project and guarantee entities passed to the constructor supply
 * the request fields for both service calls. Each time the page appears it reloads the product
 * list into the list view. An apply tap sends the chosen product with project and company data and
 * opens the returned application URL in the browser, while a product tap pushes a details page.
 */
using QuataNo.Models;
using QuataNo.Models.ApiEntity;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHOrderPage : ContentPage
    {
        #region 参数
        /// <summary>
        /// 用户实体
        /// </summary>
        TradeInfoEntity _tradeNtt { get; set; }
        /// <summary>
        /// 项目详情
        /// </summary>
        BHPTProjectBidEntity _bhptNtt { get; set; }
        /// <summary>
        /// 保函信息
        /// </summary>
        GuaranteeNumberEntity _guaranteeNtt { get; set; }
        /// <summary>
        /// 保函产品列表
        /// </summary>
        List<GuaranteeProductEntity> _guaranteeProductNtts { get; set; } = new List<GuaranteeProductEntity>();
        /// <summary>
        /// 初始化service
        /// </summary>
        BidOpenService _service { get; set; } = new BidOpenService();
        #endregion

        #region 功能
        /// <summary>
        /// 保函下单页
        /// </summary>
        /// <param name="guaranteeNtt"></param>
        /// <param name="tradeNtt"></param>
        /// <param name="bhptNtt"></param>
        public DZBHOrderPage(GuaranteeNumberEntity guaranteeNtt, TradeInfoEntity tradeNtt, BHPTProjectBidEntity bhptNtt)
        {
            // The three entities are only stored here, because the service calls happen later in
            // OnAppearing and the button handlers.
            InitializeComponent();
            _tradeNtt = tradeNtt;
            _bhptNtt = bhptNtt;
            _guaranteeNtt = guaranteeNtt;
        }

        /// <summary>
        /// 页面打开加载
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The list is fetched again every time the page appears, including on return from the
            // provider details page, and on success the new list replaces the old one.
            var res_res = await _service.GuaranteeOrg(new HttpBaseModel<object>() { AppUserKey = _tradeNtt.loginEntity.AppUserKey, Data = new { OrgLevel = "01", ApplyClient = "APP" } });
            // If the call fails, the list view keeps whatever items it already had.
            if (res_res.Result)
            {
                // Data is turned back into JSON text so it can be deserialized into the product
                // list type.
                _guaranteeProductNtts = JsonConvert.DeserializeObject<List<GuaranteeProductEntity>>(res_res.Data.ToString());
                prodectList.ItemsSource = _guaranteeProductNtts;
            }
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void SfListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// The tapped button is turned off for the whole request, so repeated taps cannot send
        /// duplicate applications, and it is turned back on whether or not the apply call succeeds.
        /// </summary>
        private async void applyBtn_Clicked(object sender, EventArgs e)
        {
            var btn = sender as SfButton;
            btn.IsEnabled = false;
            // The anonymous object takes its field names from the members read, so it sends
            // ProjectBidId, KeyGuid, CorpName and SocialCreditCode, plus ProductNo from the
            // button's CommandParameter.
            var res_res = await _service.GuaranteeApply(new HttpBaseModel<object>() { AppUserKey = _tradeNtt.loginEntity.AppUserKey, Data = new { _bhptNtt.ProjectBidId, ProductNo = btn.CommandParameter as string, _guaranteeNtt.KeyGuid, App.Instance.AppCorpNtt.CorpName, App.Instance.AppCorpNtt.SocialCreditCode } });
            if (res_res.Result)
            {
                // The application itself continues at the URL returned by the service, which is
                // opened in the browser.
                await Browser.OpenAsync(JsonConvert.DeserializeObject<ApplyEntity>(res_res.Data.ToString()).ApplyUrl);
            }
            btn.IsEnabled = true;
        }

        private async void prodBtn_Clicked(object sender, EventArgs e)
        {
            var btn = sender as SfButton;
            var prod = btn.CommandParameter as GuaranteeProductEntity;
            // A missing Servicer is passed to the details page as an empty string.
            await Navigation.PushAsync(new DZBHAboutPage(prod.Servicer ?? "", prod.Description));
        }
        #endregion
    }
}
