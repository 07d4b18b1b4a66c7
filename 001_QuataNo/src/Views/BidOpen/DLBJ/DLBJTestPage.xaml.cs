/*
 * Runs the multi-round quoting screen for one bid: on appearing it loads the user's earlier rounds
 * into a list and then polls the server on a timer. Each poll first checks whether the bid is void
 * and then the quoting flow status. When the status says quoting is under way, the 10-second poll
 * is swapped for a 2-second one that watches for a newly started round and adds it with a
 * countdown. Grid edits, confirm and exit call the service with the user and bid GUIDs, and a
 * finish message from the socket closes the page. The constructors must run before OnAppearing,
 * which fills dlbjNtts before any timer handler reads it.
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
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
    /// <summary>
    /// 多轮报价MainPage
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DLBJTestPage : ContentPage
    {
        /// <summary>
        /// GetNewRoundDLBJ replaces this field with a 2-second timer, so StopTimer and
        /// OnDisappearing act on whichever instance is current at that moment.
        /// </summary>
        private System.Timers.Timer _timer; //定时器
        private LoginEntity _lgNtt;  //用户信息
        private readonly BidOpenService _service = new BidOpenService(); // 服务
        private BidInfoModel _bidInfo = new BidInfoModel();   //项目信息
        /// <summary>
        /// Stays null until OnAppearing gets a "100" status; DetectDlbjMXInfo appends each newly
        /// started round to it.
        /// </summary>
        private List<DlbjEntity> dlbjNtts;  //全部轮次报价表
        /// <summary>
        /// BingListSource resets this, and it falls back to an empty entity when every round is
        /// submitted; confirm and price edits read its RoundTime and TotalPrice.
        /// </summary>
        private DlbjEntity currentItem = new DlbjEntity();  //当前轮次报价表
        /// <summary>
        /// Only CountDownComplete writes this, from the countdown's timeout flag.
        /// </summary>
        private bool isfinished = false;  //本页面是否完成
        /// <summary>
        /// socket实例
        /// </summary>
        public WebSocketViewModel bjSocket;
        /// <summary>
        /// 多轮报价页面
        /// </summary>
        public DLBJTestPage()
        {
            InitializeComponent();
            _lgNtt = App.Instance.LoginNtt;
            // This timer drives GetNewRoundDLBJ through DetectDlbjStatus; it is created disabled
            // and only OnAppearing turns it on, after the history loads.
            _timer = new System.Timers.Timer
            {
                Interval = 1000 * 10 //十秒执行一次
            };
            _timer.Elapsed += DetectDlbjStatus;
            _timer.AutoReset = true;
            // bjSocket has no initializer, so here the test only depends on the login having a
            // user GUID; without one the page gets no socket and no finish message.
            if (bjSocket == null && !string.IsNullOrEmpty(_lgNtt.UserGuid))
            {
                bjSocket = new WebSocketViewModel(_lgNtt.UserGuid, DlbjFinishHandler, null);
            }
            // The popup serves as a busy overlay until BingListSource runs or the history request
            // fails.
            popupLayout.IsOpen = true;
        }

        /// <summary>
        /// Chaining to the base constructor keeps the timer and socket setup; the caller's model
        /// replaces the default one and takes the item's project name.
        /// </summary>
        public DLBJTestPage(BidInfoModel bidInfo, TradeInfoEntity _item) : this()
        {
            _bidInfo = bidInfo;
            _bidInfo.ProjectName = _item.ProjectName;
            BindingContext = _bidInfo;
        }
       //推送过来的信息转发过来时，需要BidGuid和项目名称
        public DLBJTestPage(string bidguid) : this()
        {
            // Only the GUID is set, and BindingContext is not assigned in this constructor.
            _bidInfo.BidGuid = bidguid;
        }
        public DLBJTestPage(Messages messages)
            : this()
        {
            _bidInfo.BidGuid = messages.Bguid?.ToString();
            // The project name is the text before the first "::", so "A::B" gives "A", and a text
            // with no "::" is used whole.
            _bidInfo.ProjectName = messages.MessageText.Split(new string[] { "::" }, StringSplitOptions.None)[0];
            BindingContext = _bidInfo;
        }

        #region  WebSocket事件
        private void DlbjFinishHandler(Object sender)
        {
            // Messages of any other type are ignored.
            if ((sender as Messages).MessageType== (int)MessageType.多轮报价结束)
            {
                DlbjFinish();//报价结束
            }
        }
        #endregion

       //进入此页面，获取本项归属 自己 的未报价的所有轮次报价表并显示
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // A status of "100" is the success code that every service call on this page is
            // checked against.
            ApiResult result = await _service.GetFinishedRoundInfo(_lgNtt.UserGuid, _bidInfo.BidGuid, _lgNtt.DogId);  //获取报价表
            if (result.status == "100")
            {
                dlbjNtts = JsonConvert.DeserializeObject<List<DlbjEntity>>(result.data.ToString());
                //获取数据后绑定整体列表listview,包含最新轮次报价表，为了获取最新轮次，还需要延迟轮询
                BingListSource();
                // Polling starts before the first round check, so a check that ends the quoting or
                // leaves the page stops it again.
                _timer.Enabled = true;  //启动 延迟轮询，隔10秒
                await GetNewRoundDLBJ();  //获取最新轮次
            }
            else
            {
                DependencyService.Get<IToast>().LongAlert("历史轮次报价获取失败");
                popupLayout.IsOpen = false;
            }
        }
        //显示最新轮次报价表以及轮次列表信息
        private void BingListSource()
        {
            // ItemsSource is reassigned on each call so appended rounds show up, sorted by
            // RoundTime ascending.
            dlbjListView.ItemsSource = dlbjNtts.OrderBy(d => d.RoundTime);
            // This picks the first unsubmitted entry in list order, not sorted order; new rounds
            // are appended at the end.
            currentItem = dlbjNtts.Where(d => !d.IsSubmited).FirstOrDefault() ?? new DlbjEntity { };
            popupLayout.IsOpen = false;
        }
        /// <summary>
        /// 获取最新的轮次报价表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DetectDlbjStatus(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The handler runs on a timer thread, so the UI changes inside GetNewRoundDLBJ go
            // through BeginInvokeOnMainThread.
            await GetNewRoundDLBJ();
        }
        /// <summary>
        /// 停止定时器
        /// </summary>
        /// <param name="timer"></param>
        private void StopTimer(System.Timers.Timer timer)
        {
            timer.Enabled = false;
            timer?.Stop();
        }

        #region 获取报价轮次信息并更新
        /// <summary>
        /// 是否报价开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void DetectDlbjMXInfo(object sender, System.Timers.ElapsedEventArgs e)
        {
            // A failed call has no data, which counts as not started.
            if (Convert.ToBoolean((await _service.CheckDLBJStartStatus(_lgNtt.UserGuid, _bidInfo.BidGuid, _lgNtt.DogId)).data))
            {
                // The 2-second timer is disabled while the current round is fetched and enabled
                // again afterwards, so later rounds are found too.
                _timer.Enabled = false;
                ApiResult result = await _service.GetCurRoundInfo(_lgNtt.UserGuid, _bidInfo.BidGuid, _lgNtt.DogId);
               // Missing data becomes "[]", so FirstOrDefault gives null when no round is running.
               DlbjEntity curNtt = JsonConvert.DeserializeObject<List<DlbjEntity>>(result.data?.ToString() ?? "[]").FirstOrDefault();
                Device.BeginInvokeOnMainThread(() =>
                {
                    //服务器轮次与原来轮次不同，则刷新
                    // curNtt is null when no round is running, and the list is empty until a
                    // round has finished.
                    if (curNtt != null && dlbjNtts.OrderBy(d => d.RoundTime).LastOrDefault()?.RoundTime != curNtt.RoundTime)
                    {
                        popupLayout.IsOpen = true;
                        curNtt.IsVisible = true;
                        dlbjNtts.Add(curNtt);
                        // ClockTime is in seconds; a value of 90 becomes 900,000,000 ticks for the
                        // countdown model.
                        TimeSpan timeSpan = TimeSpan.FromSeconds(curNtt?.ClockTime ?? 0);
                        titleLabel.Text = curNtt.IsLast ? "最后一轮报价 倒计时" : $"第{curNtt.RoundTime}轮报价 倒计时";
                        // When the countdown ends it calls CountDownComplete, which can mark this
                        // round as submitted.
                        countDownLabel.BindingContext = new CountDownViewModel(timeSpan.Ticks, "多轮报价", CountDownComplete);
                        // Rebinding moves currentItem to the new round once all earlier rounds are
                        // submitted.
                        BingListSource();
                    }
                });
                _timer.Enabled = true;
            }
            else
            {
                // While the server says no round has started, only the title changes and the
                // 2-second timer keeps running.
                Device.BeginInvokeOnMainThread(() => titleLabel.Text = "等待新一轮报价开始 ··· ");
            }
        }

        #endregion
        /// <summary>
        /// 从服务器获取多轮报价明细 DLBJMX，如果客户端轮次落后服务器轮次，则刷新
        /// </summary>
        private async System.Threading.Tasks.Task GetNewRoundDLBJ()
        {
            //确认项目终止状态
            var bidstatus = await _service.CheckBidStatus(_lgNtt.UserGuid, _bidInfo.BidGuid, _lgNtt.DogId);
            // A success status with a true data value means the bid is void, so polling stops and
            // the flow status is never checked.
            if(bidstatus.status=="100" && (bool)bidstatus.data)
            {
                StopTimer(_timer);
                Device.BeginInvokeOnMainThread(() => titleLabel.Text = "已废标,无法进入多轮报价环节");
                return;
            }
            var result = await _service.CheckDLBJFlowStatus(_lgNtt.UserGuid, _bidInfo.BidGuid, _lgNtt.DogId);
            // A failed call maps to "-2", which goes to the error branch.
            switch (result.status=="100"?result.data.ToString():"-2")
            {
                case "1"://can submite now ，报价进行中
                    StopTimer(_timer);
                    // From here on the page polls DetectDlbjMXInfo every 2 seconds instead of
                    // GetNewRoundDLBJ.
                    _timer = new System.Timers.Timer  //提升获取报价频次，检查是否有新轮开始
                    {
                        Interval = 1000 * 2 //2秒执行一次
                    };
                    _timer.Elapsed += DetectDlbjMXInfo;
                    _timer.AutoReset = true;
                    // The immediate call shows a running round without waiting two seconds; it is
                    // async void, so the timer is enabled before it finishes.
                    DetectDlbjMXInfo(null,null);
                    _timer.Enabled = true;
                    break;
                case "2"://can't submite now  ，报价已结束
                    StopTimer(_timer);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        titleLabel.Text = "多轮报价环节已经结束！";
                        DependencyService.Get<IToast>().LongAlert("多轮报价环节已经结束！");
                    });
                    break;
                case "0":  //还没有开始报价,继续计时查询
                // "0" and any value not listed leave the current timer running, so the status
                // check repeats on the next tick.
                default:
                    break;
                case "-1"://没有找到对应页目
                case "-2"://出现异常
                    // This path stops polling and pops the page after showing the error toast.
                    StopTimer(_timer);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        DependencyService.Get<IToast>().LongAlert("多轮报价环节出现异常，请重新进入分包！");
                        await Navigation.PopAsync();//返回
                    });
                  
                    break;
            }
        }
        //轮次 倒计时模块，结束触发
        private void CountDownComplete(bool timeOut)
        {
            isfinished = timeOut;
            if (timeOut)
            {
                // Marking the round submitted on timeout makes the next BingListSource skip it.
                currentItem.IsSubmited = true;
            }
        }
        #region 事件处理

        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 控制报价表的显示与隐藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void projListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Tapping a round toggles its IsVisible flag, which expands or collapses its quote
            // table.
            DlbjEntity ntt = e.ItemData as DlbjEntity;
            ntt.IsVisible = !ntt.IsVisible;
        }
        /// <summary>
        /// 确认报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnConfirmButtonClicked(object sender, EventArgs e)
        {
            var confirmBtn = sender as Syncfusion.XForms.Buttons.SfButton;
            // Sends the current round's TotalPrice, which the grid edits keep up to date from the
            // server's replies.
            var result = await _service.SubmitTotalPrice(new { UserGuid = _lgNtt.UserGuid, BidGuid = _bidInfo.BidGuid, DogId = _lgNtt.DogId, currentItem.RoundTime, currentItem.TotalPrice });
            if (result.status == "100")
            {
                // The button stays disabled after a successful submit.
                confirmBtn.IsEnabled = false;
                confirmBtn.BackgroundColor = Color.Gray;
                DependencyService.Get<IToast>().LongAlert("本轮报价提交成功！");
                currentItem.IsSubmited = true;
            }
            else
            {
                DependencyService.Get<IToast>().LongAlert(result.message??"");
            }
        }
        /// <summary>
        /// 退出报价，丧失以后评审资格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnExitButtonClicked(object sender, EventArgs e)
        {
            var exitBtn = sender as Syncfusion.XForms.Buttons.SfButton;
            // DisplayAlert returns true only when the user picks the confirm option.
            bool answer = await DisplayAlert("提示", "放弃报价您将退出该项目并丧失后续的评审资格，您确定要放弃吗？", "确定", "取消");
            {
                if (answer)
                {
                    ApiResult result = await _service.ExitRoundPrice(new { UserGuid = _lgNtt.UserGuid, BidGuid = _bidInfo.BidGuid, DogId = _lgNtt.DogId });
                    if (result.status == "100")
                    {
                        // Only a successful exit grays the button; the server message is shown
                        // either way, or an empty toast if it is null.
                        exitBtn.BackgroundColor = Color.Gray;
                    }
                    DependencyService.Get<IToast>().LongAlert(result.message??"");
                }
            }
        }
        /// <summary>
        /// 修改物资单品价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void dataGrid_CurrentCellEndEdit(object sender, Syncfusion.SfDataGrid.XForms.GridCurrentCellEndEditEventArgs e)
        {
            var dataGrid = sender as Syncfusion.SfDataGrid.XForms.SfDataGrid;
            //获取修改前和修改后的值
            string oldValue = e.OldValue.ToString();
            string newValue = e.NewValue.ToString();
            //判断修改前的值和修改后的值是否一致
            if (!string.IsNullOrEmpty(newValue) && !oldValue.Equals(newValue))
            {
                //设置数据库修改后的值
                var mxRowData = dataGrid.SelectedItem as DlbjMXEntity;
                try
                {
                    // If parsing fails the method returns before ClearSelection, so the row stays
                    // selected.
                    mxRowData.Price = double.Parse(newValue);
                }
                catch(Exception)
                {
                    DependencyService.Get<IToast>().LongAlert("输入的格式不正确");
                    return;
                }
                try
                {
                    // The raw string is sent as newPrice, not the parsed double, and the server's
                    // reply data is taken as the new total.
                    var result=await _service.ChangeGoodsPrice(new { UserGuid = _lgNtt.UserGuid, BidGuid = mxRowData.BidGuid, DogId = mxRowData.DogID, mxRowData.RoundTime, mxRowData.GoodsGuid, newPrice = newValue });
                    if(result.status=="100")
                    {
                        currentItem.TotalPrice = result.data.ToString();
                    }
                }
                catch(Exception ex)
                {
                    DependencyService.Get<IToast>().LongAlert(ex.Message??"");
                }
            }
            // Clearing the selection lets the next edit read the row from SelectedItem afresh.
            dataGrid.ClearSelection();
        }
        /// <summary>
        /// 查看报价列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
           
        }
        #endregion
       
        #region 生命周期函数及私有方法
        /// <summary>
        /// 页面不出现是自动关闭定时器
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Polling stops when the page is hidden; OnAppearing enables it again after reloading
            // the history.
            StopTimer(_timer);
        }

        /// <summary>
        /// 报价结束
        /// </summary>
        private void DlbjFinish()
        {
            // On the main thread this shows the overlay, titles the finished round from
            // currentItem and pops the page; any exception leads to one more PopAsync.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    popupLayout.IsOpen = true;
                    titleLabel.Text = currentItem.IsLast ? "最后一轮报价 结束" : $"第{currentItem.RoundTime}轮报价 结束";
                    await Navigation.PopAsync();
                    System.Threading.Thread.Sleep(2000);
                    popupLayout.IsOpen = false;
                }
                catch 
                {
                    await Navigation.PopAsync();
                }
            });
        }

        #endregion
    }
}
