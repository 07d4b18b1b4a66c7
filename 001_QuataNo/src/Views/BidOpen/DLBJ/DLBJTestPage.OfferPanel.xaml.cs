/*
 * Drives a price-offer page for one round. The constructor copies the round's details from a
 * DLBJInfo into a BasicViewModels that the page binds to; the page keeps both objects for its
 * handlers. Tapping the lower area selects the first line item, totals the priced items through
 * ShowBottomView and slides the bottom panel in. Confirm checks the total and each quantity,
 * compares the deposit sum with the total, and sends the offer. Exit sends a cancel request that
 * lists the round's items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.NetworkInformation;
using QuataNo.Converters;
using QuataNo.IService;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Service;
using QuataNo.Utils;
using QuataNo.Views.BidOpen.Comment;
using QuataNo.Views.BidOpen.DLBJ.Comment;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DLBJTestPage : ContentPage
    {
        public DLBJInfo dLBJInfo;
        BasicViewModels viewModels;
        BaseViewModel baseViewModel;
        public DLBJTestPage(DLBJInfo _dLBJInfo)
        {
            InitializeComponent();
            dLBJInfo = _dLBJInfo;
            // Black at 30% alpha is the dimming layer; the tap animation later fades it in.
            BgAlertView.BackgroundColor = Color.Black.MultiplyAlpha(0.3);
            viewModels = new BasicViewModels();
            BindingContext = viewModels;
            viewModels.Round_Id = dLBJInfo.Round_Id;
            baseViewModel = new BaseViewModel();
            viewModels.IsSubmited = false;
            viewModels.MxStatus = dLBJInfo.MxStatus;
            viewModels.IsReplenish = dLBJInfo.IsReplenish;  /*是否补单*/
            viewModels.IsRoundRunning = dLBJInfo.IsRoundRunning;
            viewModels.ProjectName = dLBJInfo.ProjectName;
            viewModels.RoundName = dLBJInfo.RoundName;
            viewModels.GoodCount = dLBJInfo.GoodCount;
            viewModels.GoodsType = dLBJInfo.GoodsType;
            viewModels.PrjctStatus = dLBJInfo.PrjctStatus;
            viewModels.RoundStatus = dLBJInfo.RoundStatus;
        }

        void OnTappedLowerView(System.Object sender, System.EventArgs e)
        {
        }
  

        /// <summary>
        /// Does nothing until the view model holds at least one line item.
        /// </summary>
        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            if (viewModels.MxList != null && viewModels.MxList.Count > 0)
            {
                // The first item becomes the selected item before the panel opens.
                viewModels.MxItem = viewModels.MxList[0];
                LowerShadowView.IsVisible = true;
                ShowBottomView();
                //底部的点击知事，点击动画
                TranspondView.IsVisible = true;
                BgAlertView.IsVisible = true;
                // Animate passes values from 0 to 1 over 500 ms, so the panel rises 10 units and
                // the dimming layer reaches full opacity. ShowBottomView sets that opacity to 0
                // first.
                TranspondView.Animate("up", (dou) =>
                {

                    Device.BeginInvokeOnMainThread(() =>
                    {
                        TranspondView.TranslationY = -10 * dou;
                        BgAlertView.Opacity = dou;
                    });
                }, length: 500);
            }
        }

        // 确认按钮单击事件
        private async void OnConfirmButtonClicked(object sender, EventArgs e)
        {
            
            //界面数据验证
            if(string.IsNullOrEmpty(viewModels.TotalPrice) || Convert.ToDouble(viewModels.TotalPrice) <= 0)
            {
                await this.DisplayAlert("提示", "请输入总价", "确定");
                return;
            }
            // This check runs only after the total has passed validation, so an empty total still
            // shows its alert on a submitted page.
            if (viewModels.IsSubmited)
            {
                return;
            }
            var request = new DLBJOfferRequest();
            request.Mxs = new List<DLBJMx>();
            decimal securityEarnings = 0;
            //拷贝实体
            var jsonstr = Newtonsoft.Json.JsonConvert.SerializeObject(viewModels.MxList);
            var mxList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<DLBJMx>>(jsonstr);
            foreach (var item in mxList)
            {
                var mx = item;
                if (string.IsNullOrEmpty(mx.Number) || Convert.ToDouble(mx.Number) <= 0)
                {
                    await this.DisplayAlert("提示", "[" + item.GoodsName + "]请输入数量", "确定");
                    return;
                }


                // Removes the yuan or ten-thousand-yuan suffix that ShowBottomView appends. A
                // price of zero or less is sent as an empty string.
                if (!string.IsNullOrEmpty(mx.Price)) {
                    mx.Price = mx.Price.Replace(dLBJInfo.GoodsType == GoodsType.Yuan ? "元" : "万元", "");
                    if (Convert.ToDouble(mx.Price) <= 0)
                        mx.Price = "";
                }

                // Adds quantity × F_Price, or quantity × 100 when F_Price is null. For example,
                // quantities 2 and 3 with no F_Price give 500.
                securityEarnings += (string.IsNullOrEmpty(mx.Number) ? 1 : Convert.ToDecimal(mx.Number)) * (dLBJInfo.F_Price == null ? 100m : dLBJInfo.F_Price.Value);
                request.Mxs.Add(mx);

            }
            decimal total = Convert.ToDecimal(viewModels.TotalPrice);
            // The check at the start keeps the total above zero, so this division is defined. With
            // a deposit sum of 500 and a total of 1000 the ratio is 50, which is below 100, so the
            // user must confirm a prompt showing 50%.
            if ((securityEarnings * 100 / total) < 100)
            {
                var action = await DisplayAlert("提示", $"报价中保证金是当前保证金额的{Math.Round((securityEarnings * 100 / total),2)}%, 确认提交吗？", "确定", "取消");
                if (!action)
                {
                    return;
                }
            }

            request.Round_Id = viewModels.Round_Id;
            request.Price = Convert.ToDouble(viewModels.TotalPrice);
            request.GoodsType = viewModels.GoodsType;
            BidOpenOfferIService iService = new BidOpenOfferService();
            var response = await iService.DLBJOffer(request);
            // When a response arrives its message is shown. A null response is only written to the
            // debug output.
            if (response != null)
            {
                await DisplayAlert("提示", response.Msg, "确定");
            }
            else
                //监控数据返回
                System.Diagnostics.Debug.WriteLine("请求失败");
        }


        //退出按钮单击事件
        private async void OnExitButtonClicked(object sender, EventArgs e)
        {
            // Once the offer is marked submitted, exit sends nothing.
            if (viewModels.IsSubmited)
            {
                return;
            }
            var request = new DLBJRequest();
            request.MichangList = new System.Collections.Generic.List<DLBJMx>();
            if (dLBJInfo != null)
            {
                request.RoundId = dLBJInfo.Round_Id;
                // Items are numbered 1, 2, 3 in list order. The chained assignment also writes
                // each number back onto the source item in dLBJInfo.MxList.
                foreach (var item in dLBJInfo.MxList)
                {
                    var size = request.MichangList.Count();
                    request.MichangList.Add(new DLBJMx()
                    {
                        Serial_No = item.Serial_No = (size + 1).ToString(),
                        GoodsName = item.GoodsName,
                        Price = item.Price,
                        Number = item.Number,
                    });
                }
            }
            BidOpenOfferIService iService = new BidOpenOfferService();
            var response = await iService.DLBJCancelOffer(request);
            if (response != null)
            {
                await DisplayAlert("提示", response.Msg, "确定");
            }
            else
                await DisplayAlert("提示", "请求失败", "确定");
        }

        /// <summary>
        /// Its row count sets the panel's bottom margin in ShowBottomView.
        /// </summary>
        public ObservableCollection<DLBJMx> dataGridList { get; set; }
        void ShowBottomView()
        {
            // Both layers start transparent so the tap animation can fade them in.
            TranspondView.AnchorY = 0;
            LowerShadowView.Opacity = 0;
            BgAlertView.Opacity = 0;

            decimal total = 0;
            if (viewModels.MxList != null && viewModels.MxList.Count > 0)
            {
                foreach (var item in viewModels.MxList)
                {
                    // Items with no quantity add nothing to the total and keep their price text.
                    if (string.IsNullOrEmpty(item.Number))
                        continue;
                    
                    // The unit suffix is stripped and then added again below, so each price ends
                    // with exactly one suffix. For example, "12元" becomes "12" and then "12元", and
                    // 12 × quantity is added to the total.
                    var pr = (string.IsNullOrEmpty(item.Price) ? null : item.Price.Replace(dLBJInfo.GoodsType == GoodsType.Yuan ? "元" : "万元", "")) ?? "";

                    if (string.IsNullOrEmpty(pr) )
                        continue;
                    item.Price = pr + (dLBJInfo.GoodsType == GoodsType.Yuan ? "元" : "万元");
                    total += (Convert.ToDecimal(pr)) * Convert.ToDecimal(item.Number);
                }
            }
            // A total of zero or less is shown as "0".
            if (total > 0)
                viewModels.TotalPrice = total.ToString();
            else
                viewModels.TotalPrice ="0";
            // The margin is the negative of 740 − 70 × rows, floored at zero. With 3 rows it is
            // "-530"; with 11 rows 740 − 770 is negative, so it becomes "-0".
            viewModels.BottomMargin = "-" + ((740 - (dataGridList.Count() * 70)) > 0 ? (740 - (dataGridList.Count() * 70)) : 0);
        }

      
    }

}
