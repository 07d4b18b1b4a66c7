/*
 * Shows one bid-opening step, step 5: it lists bid records grouped by bid, counts down to a
 * deadline, and lets the user confirm the quote by signing it. The constructor fetches the form
 * data and turns each table row into header/value arrays for grouped display. It then starts a
 * one-second timer whose handler polls the confirmation record. The handler runs off the UI
 * thread, so it sends UI changes to the main thread. A confirmation, whether from polling or from
 * the button, ends in FinishBtnStatus, which hides the button and stops the timer. OnAppearing
 * restarts polling, and OnDisappearing stops it.
 */
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewConfirmPage : ContentPage
    {
        private readonly BidOpenService _service = new BidOpenService();
        private BidOpenModel _bidOpenNtt = new BidOpenModel();
        private TradeInfoEntity _tradeNtt = new TradeInfoEntity();
        private BidOpenAPIDTO _bidOpenDto = new BidOpenAPIDTO();

        private System.Timers.Timer t;

        public NewConfirmPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item)
        {
            _bidOpenNtt = bmodel;

            // FlowId 5 is set before this model goes to GetCBFormData, GetFlowId, KBJL polling and
            // the settings view, which also gets flag 5.
            _bidOpenNtt.FlowId = 5;

            _tradeNtt = item;

            _bidOpenDto = input;

            InitializeComponent();
            
            // Called synchronously in the constructor; its data holds JSON text for a list of
            // CBViewManageAPIDTO.
            var apiResult = _service.GetCBFormData(bmodel);

            var cbList = JsonConvert.DeserializeObject<List<CBViewManageAPIDTO>>(apiResult.data.ToString());

            var cbMessage = new List<CorpInfoGroup>();

            foreach (var cb in cbList)
            {
                var corpList = new List<CorpInfo>();

                for (int row = 0; row < cb.BidTable.Rows.Count; row++)
                {
                    var tempHeader = new List<string>();
                    var tempHeaderValue = new List<string>();
                    var tempHeaderVisible = new List<bool>();
                    var tempRowIndex = new List<int>();

                    // Columnshow holds "Header:column" pairs separated by '|'. For example,
                    // "Name:corp|Total:sum_price" gives headers Name and Total, read from columns
                    // corp and sum_price. Every entry needs a colon, or parts[1] throws.
                    var columnShow = cb.BidTable.Rows[row]["Columnshow"].ToString();
                    var col = 1;

                    foreach (var column in columnShow.Split('|'))
                    {
                        var parts = column.Split(':');

                        tempHeader.Add(parts[0]);

                        // Any column whose name contains SUM, in any case, is parsed as a double
                        // and shown with two decimals, e.g. 1234.5 becomes 1,234.50. The exception
                        // is a row whose price_unit is "1", where the raw text is kept.
                        if (parts[1].ToUpper().IndexOf("SUM") >= 0)
                        {
                            if (cb.BidTable.Rows[row]["price_unit"].ToString() != "1")
                            {
                                tempHeaderValue.Add((Convert.ToDouble(cb.BidTable.Rows[row][parts[1]].ToString()).ToString("N2")));
                            }
                            else
                            {
                                tempHeaderValue.Add((cb.BidTable.Rows[row][parts[1]].ToString()));
                            }
                        }
                        else
                        {
                            tempHeaderValue.Add((cb.BidTable.Rows[row][parts[1]].ToString()));
                        }

                        tempHeaderVisible.Add(true);
                        tempRowIndex.Add(col);
                        col++;
                    }
                    //填充空白
                    for (var blank = col + 1; blank <= 15; blank++)
                    {
                        tempHeaderVisible.Add(false);
                        tempRowIndex.Add(1);
                    }
                    corpList.Add(new CorpInfo
                    {
                        RowIndex = tempRowIndex.ToArray(),
                        HeaderShow = tempHeader.ToArray(),
                        HeaderValueShow = tempHeaderValue.ToArray(),
                        HeaderVisible = tempHeaderVisible.ToArray()
                    });

                }

                // The weighting-coefficient suffix is added only when XS is non-zero. The control
                // price KZJ is always appended, with two decimals.
                if (cb.XS != 0)
                {
                    cb.bidName = cb.bidName + "(加权系数:" + cb.XS + ")";
                }
                cb.bidName = cb.bidName + "(控制价:" + cb.KZJ.ToString("N2") + ")" ;
                cbMessage.Add(new CorpInfoGroup(cb.bidName, corpList));
            }
            BindingContext = new GroupedCorpInfosViewModel(cbMessage,input.ProjectName);

            InitSettingsView();

            // t has no initializer, so the timer is always created here. Enabled = true starts it
            // at once, so checkStatus can fire before OnAppearing runs.
            if (t == null)
            {
                t = new System.Timers.Timer(1000);
                t.Elapsed += checkStatus;
                t.AutoReset = true;
                t.Enabled = true;
            }
        }
        private void InitSettingsView()
        {
            settingView.BidOpenDto = _bidOpenDto;
            settingView.BidOpenNtt = _bidOpenNtt;
            settingView.TradeNtt = _tradeNtt;
            settingView.flag = 5;
        }
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            confirmBtn.IsEnabled = true;
            // OnDisappearing stops the polling; it starts again each time the page is shown.
            t.Start();
            // The countdown is IstTime minus server time, or 0 once IstTime is not later. For
            // example, IstTime 10:05:00 against server 10:04:30 gives 30 seconds, which is
            // 300,000,000 ticks.
            var timeResult = await _service.GetServerTimeAsync();
            var resultTime = _service.GetFlowId(_bidOpenNtt);

            if(resultTime.status == "100")
            {
                var flowDto = JsonConvert.DeserializeObject<FlowStatusDto>(resultTime.data.ToString());
                var ts3 = flowDto.IstTime.Subtract(Convert.ToDateTime(timeResult.data)).Duration();
                long ticks = 0;
                if (flowDto.IstTime > Convert.ToDateTime(timeResult.data))
                {
                    ticks = ts3.Ticks;
                }
                countLabel.BindingContext = new CountDownViewModel(ticks, "开标记录", null);
                if (ticks == 0)
                {
                   // Passing false keeps the timer running even at a zero countdown, so polling
                   // can still report a confirmation.
                   FinishBtnStatus(false);
                }
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, which is why every UI change below
        /// goes through BeginInvokeOnMainThread. With AutoReset on, a call slower than one second
        /// can overlap the next one.
        /// </summary>
        public async void checkStatus(Object source, ElapsedEventArgs e)
        {
            var apiResult = _service.GetKBJLFormData(_bidOpenNtt);

            if (apiResult.status == "100")
            {
                if(apiResult.data != null)
                {
                    // An empty JSON array means no record yet. Otherwise only the first record is
                    // checked.
                    if (apiResult.data.ToString() != "[]")
                    {
                        var kBJLDto = JsonConvert.DeserializeObject<List<KBJLDto>>(apiResult.data.ToString());

                        var current = kBJLDto.FirstOrDefault();

                        // While unconfirmed, a server time past IstTime hides the button and shows
                        // the timeout text; otherwise the button is shown.
                        if (current.isqian == "未确认")
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                timeLabel.Text ="确认报价 倒计时";
                            });
                            var timeResult = await _service.GetServerTimeAsync();
                            var resultTime = _service.GetFlowId(_bidOpenNtt);
                            if (resultTime.status != "100")
                            {
                                return;
                            }
                            var flowDto = JsonConvert.DeserializeObject<FlowStatusDto>(resultTime.data.ToString());

                            if (flowDto.IstTime < Convert.ToDateTime(timeResult.data))
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    confirmBtn.IsVisible = false;
                                    lblBJConfirm.Text = "超时未确认";
                                });
                            }
                            else
                            {
                                Device.BeginInvokeOnMainThread(() =>
                                {
                                    confirmBtn.IsVisible = true;
                                    gridStatusShow.IsVisible = false;
                                });
                            }
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                timeLabel.Text = "";

                                lblBJConfirm.Text = " 报价已确认";

                                // A confirmed record found by polling finishes the page and stops
                                // the timer.
                                FinishBtnStatus();
                            });
                        }
                    }
                }
            }
            
        }
        /// <summary>
        /// Touches controls, so callers must be on the main thread. The timer and sign paths wrap
        /// it in BeginInvokeOnMainThread.
        /// </summary>
        private void FinishBtnStatus(bool stopTimer = true)
        {
            confirmBtn.IsVisible = false;

            gridStatusShow.IsVisible = true;

            countLabel.IsVisible = false;

            lblStatusShow.IsVisible = true;

            if(stopTimer)
                t.Stop();
        }
        protected async void OnConfirmButtonClicked(object sender, EventArgs e)
        {
            // Disabled until the request finishes, to avoid a second signature on a double tap.
            // A failed request enables it again, and so does OnAppearing.
            confirmBtn.IsEnabled = false;

            try
            {
                // The JSON round trip copies the properties the two models share, by name, into
                // the sign request.
                var model = JsonConvert.DeserializeObject<BidOpenParamSignModel>(JsonConvert.SerializeObject(_bidOpenNtt));

                var apiResult = await _service.SetKBJLSign(model);

                if (apiResult.status == "100")
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        confirmBtn.IsVisible = false;
                        lblBJConfirm.Text = " 报价已确认";
                        // Success stops polling through FinishBtnStatus, so a later poll cannot
                        // show the button again.
                        FinishBtnStatus();
                    });
                }
                else
                {
                    confirmBtn.IsEnabled = true;
                    DependencyService.Get<IToast>().LongAlert(apiResult.message);
                }
            }
            catch(Exception ex)
            {
                confirmBtn.IsEnabled = true;
                DependencyService.Get<IToast>().LongAlert(ex.Message);
            }
        }
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            // Popping the page triggers OnDisappearing, which stops the timer.
            await Navigation.PopAsync();
        }

        protected override void OnDisappearing()
        {
            if (t != null)
                t.Stop();

            base.OnDisappearing();
        }
    }
}
