/*
 * Builds a grouped table of bid rows for one project and watches the flow status until it can hand
 * off to the confirm page. The constructor calls the service synchronously, parses each group's
 * table rows into display arrays and binds them with the project name. A one-second timer then
 * polls the flow id off the UI thread. When the flow id reaches 5, the timer stops and navigation
 * is marshalled to the main thread. The page's appearance events start and stop the same timer,
 * and the combo-box handlers open detail pages.
 */
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using Syncfusion.XForms.ComboBox;
using System;
using System.Collections.Generic;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SelectionChangedEventArgs = Syncfusion.XForms.ComboBox.SelectionChangedEventArgs;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewCBInfoPage : ContentPage
    {
        System.Timers.Timer t = null;
        /// <summary>
        /// Set by GoToConfirmPage before navigating, so the confirm page is pushed at most once
        /// even when two ticks both see FlowID 5.
        /// </summary>
        private bool _goingToConfirm;
        private readonly BidOpenService _service = new BidOpenService();
        BidOpenModel _bidOpenNtt = new BidOpenModel();
        BidOpenAPIDTO _bidOpenDto = new BidOpenAPIDTO();
        TradeInfoEntity _tradeNtt = new TradeInfoEntity();
        public NewCBInfoPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item)
        {
            InitializeComponent();
            ControlTemplate = new ControlTemplate(CreateTitleTemplateContent);
            _bidOpenNtt = bmodel;
            _bidOpenDto = input;
            _tradeNtt = item;
            // Runs on the UI thread inside the constructor; data is turned into text and parsed as
            // one CBViewManageAPIDTO per group shown.
            var apiResult = _service.GetCBFormData(bmodel);
            var cbList = JsonConvert.DeserializeObject<List<CBViewManageAPIDTO>>(apiResult.data.ToString());
            List<CorpInfoGroup> grps = new List<CorpInfoGroup>();
            foreach (var cb in cbList)
            {

                List<CorpInfo> corpList = new List<CorpInfo>();
                for (int i = 0; i < cb.BidTable.Rows.Count; i++)
                {
                    List<string> slist = new List<string>();
                    List<string> sValuelist = new List<string>();
                    List<bool> blist = new List<bool>();
                    List<int> rindex = new List<int>();
                    // Columnshow holds pipe-separated label:column pairs; the label becomes a
                    // header and the column name is looked up in the same row for the value, e.g.
                    // "Price:SumPrice|Rank:Pm" gives headers Price and Rank.
                    var columnShow = cb.BidTable.Rows[i]["Columnshow"].ToString();
                    var count = 1;
                    foreach (var s in columnShow.Split('|'))
                    {
                        slist.Add(s.Split(':')[0]);
                        // Column names containing SUM in any case are formatted with two decimals
                        // and group separators (under en-US "1234.5" becomes "1,234.50"), unless
                        // the text contains a percent sign, which is kept as it is.
                        if (s.Split(':')[1].ToUpper().IndexOf("SUM") >= 0)
                        {
                            var sumValue = cb.BidTable.Rows[i][s.Split(':')[1]].ToString();
                            sValuelist.Add(sumValue.Contains("%") ? sumValue : Convert.ToDouble(sumValue).ToString("N2"));
                        }
                        else
                        {
                            sValuelist.Add(cb.BidTable.Rows[i][s.Split(':')[1]].ToString());
                        }
                        // Each shown pair is visible and gets its 1-based position.
                        blist.Add(true);
                        rindex.Add(count);
                        count++;
                    }
                    // count ends one past the number of pairs, so with 3 pairs count is 4 and k
                    // runs 5 to 15, adding 11 hidden entries with RowIndex 1, for 14 in all; with
                    // 14 or more pairs nothing is added.
                    for (int k = count + 1; k <= 15; k++)
                    {
                        blist.Add(false);
                        rindex.Add(1);
                    }
                    corpList.Add(new CorpInfo()
                    {
                        RowIndex = rindex.ToArray(),
                        HeaderShow = slist.ToArray(),
                        HeaderValueShow = sValuelist.ToArray(),
                        HeaderVisible = blist.ToArray(),
                    });
                }
                // The weighting coefficient is appended only when nonzero, while the control price
                // is always appended with two decimals.
                if (cb.XS != 0)
                {
                    cb.bidName = cb.bidName + "(加权系数:" + cb.XS.ToString() + ")";
                }
                cb.bidName = cb.bidName + "(控制价:" + cb.KZJ.ToString("N2") + ")";
                grps.Add(new CorpInfoGroup(cb.bidName, corpList));
            }

            this.BindingContext = new GroupedCorpInfosViewModel(grps, input.ProjectName);
            InitSettingsView();
            /*计时器，用于监测流程是否到查看中标结果，已经到的就直接跳转页面*/
            if (t == null)
            {
                // The timer is created only here; OnAppearing restarts it when the page reappears
                // after OnDisappearing stops it.
                t = new System.Timers.Timer(1000);
                t.Elapsed += CheckStatus;
                t.AutoReset = true;
                t.Enabled = true;
            }

        }

        /// <summary>
        /// Gives the settings view the same DTO, model and trade entity the page was built with;
        /// flag is 4, the same value the detail pages receive.
        /// </summary>
        private void InitSettingsView()
        {
            settingView.BidOpenDto = _bidOpenDto;
            settingView.BidOpenNtt = _bidOpenNtt;
            settingView.TradeNtt = _tradeNtt;
            settingView.flag = 4;
        }

        /// <summary>
        /// Runs on a timer thread each second with a fresh query carrying the page's key and user;
        /// any status other than "100", or any flow id other than 5, leaves the timer running for
        /// the next tick.
        /// </summary>
        public void CheckStatus(Object source, ElapsedEventArgs e)
        {
            BidOpenModel m = new BidOpenModel();
            m.ClassId = "5110";
            m.KeyValue = _bidOpenNtt.KeyValue;
            m.FlowId = 0;
            m.UserGuid = _bidOpenNtt.UserGuid;
            ApiResult result = _service.GetFlowId(m);
            if (result.status == "100")
            {
                var json = JsonConvert.DeserializeObject<FlowStatusDto>(result.data.ToString());
                if (json.FlowID == 5)
                {
                    // Stop first so later ticks don't queue more navigations. A tick already
                    // running can still reach this point, and GoToConfirmPage then does nothing.
                    t.Stop();
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        GoToConfirmPage();
                    });
                }

            }
        }

        /// <summary>
        /// Both branches leave the confirm page in this page's place on the stack, so going back
        /// skips this page; iOS pushes then removes, the other platforms insert underneath then
        /// pop.
        /// </summary>
        private async void GoToConfirmPage()
        {
            if (_goingToConfirm)
            {
                return;
            }
            _goingToConfirm = true;
            if (Device.RuntimePlatform.ToUpper() == "IOS")
            {
                await Navigation.PushAsync(new NewConfirmPage(_bidOpenDto, _bidOpenNtt, _tradeNtt) { Title = _bidOpenNtt.ProjectName });
                Navigation.RemovePage(this);
            }
            else
            {
                Navigation.InsertPageBefore(new NewConfirmPage(_bidOpenDto, _bidOpenNtt, _tradeNtt) { Title = _bidOpenNtt.ProjectName }, this);
                await Navigation.PopAsync();

            }
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Together with OnDisappearing this polls only while the page is shown, and it restarts
        /// the timer even after CheckStatus stopped it.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (t != null)
                t.Start();
        }

        protected override void OnDisappearing()
        {
            if (t != null)
                t.Stop();
            base.OnDisappearing();
        }

        /// <summary>
        /// Restores the fixed caption after any pick, so the box keeps working as a menu label.
        /// </summary>
        private void comboBoxPB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (sender as SfComboBox).Text = "评标交互";
        }

        /// <summary>
        /// After the caption is reset, the picked value chooses the detail page; the two handled
        /// choices push a page titled with the project name.
        /// </summary>
        private async void comboBoxKB_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (sender as SfComboBox).Text = "开标信息";
            var ss = e.Value?.ToString();
            switch (ss)
            {
                case "项目详情":
                    await Navigation.PushAsync(new BidOpenProjectInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt, 4) { Title = _bidOpenDto.ProjectName });
                    break;
                case "开标公告":
                    await Navigation.PushAsync(new GGInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt, 4) { Title = _bidOpenDto.ProjectName });
                    break;
                case "质疑":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Restores this box's fixed caption after any pick, as the other two handlers do.
        /// </summary>
        private void comboBoxBH_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            (sender as SfComboBox).Text = "标后信息";
            var ss = e.Value?.ToString();
            switch (ss)
            {
                case "中标公告":
                    break;
                case "预中标公示":
                    break;
                default:
                    break;
            }
        }
    }
}
