/*
 * Loads the bid-opening detail for the current user and project, signs in automatically when the
 * status reads unsigned, and then chooses a panel. It compares the bid-opening start time with the
 * server time. A future start shows the project info panel with a countdown; a start already
 * passed shows the sign list panel. A one-second timer, started in the constructor, watches
 * datePbStart. InitData sets that field, and the timer switches panels once the time passes. The
 * switch runs on the main thread.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Models;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Newtonsoft.Json;
using QuataNo.Models.BidOpenModel;

namespace QuataNo.Views
{
    //开标大厅中的签到页面
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignPage : ContentPage
    {
        System.Timers.Timer t;
        public async void showsignlist(object source, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed fires on a pool thread, so the UI changes are marshalled to the main thread.
            Device.BeginInvokeOnMainThread(() => {
                //每秒钟判断，是否已经到开标开始时间datePbStart，到了即关闭从定时器，绑定投标单位签到数据列表
                if (datePbStart != DateTime.MinValue && datePbStart < DateTime.Now) {
                    // Stopping first makes the switch happen once. datePbStart stays
                    // DateTime.MinValue until InitData sets it, so the timer does nothing before
                    // data loads. The check uses device time, not server time.
                    t.Stop();
                    BindSignList();
                    InitStack(true);
                }
            });
        }
        BidOpenService service = new BidOpenService();
        BidOpenModel input = new BidOpenModel();
        BidOpenInput openInput = new BidOpenInput();
        DateTime datePbStart;
        public SignPage(BidOpenInput entity)
        {
            openInput = entity;
            InitializeComponent();
            // Built once here and reused by OnAppearing on every appearance.
            input = new BidOpenModel
            {
                UserGuid = entity.UserGuid,
                KeyValue = entity.PInfo.KeyValue.ToString(),
                ClassId = entity.PInfo.ClassId.ToString()
            };
            this.Appearing += ContactsPage_Appearing;
            t = new System.Timers.Timer(1000);     //实例化Timer类，设置间隔时间为1000毫秒（1秒）
            t.Elapsed += new System.Timers.ElapsedEventHandler(showsignlist);
            t.AutoReset = true;   //设置是一直执行，还是仅一次（false 不执行）
            t.Enabled = true;     //是否执行System.Timers.Timer.Elapsed事件
        }

        /// <summary>
        /// The countdown list holds a single row, so it is kept at one row's height.
        /// </summary>
        private void ContactsPage_Appearing(object sender, EventArgs e)
        {
            listView.HeightRequest = 36;
        }

        /// <summary>
        /// Fetches the detail, signs in if needed, re-fetches so the result shows the new status,
        /// and returns null after leaving the page when signing fails.
        /// </summary>
        public async Task<BidOpenAPIDTO> InitData(BidOpenModel entity)
        {
            var apiresult = await service.GetDetailFormDataAsync(entity);
            var result = JsonConvert.DeserializeObject<BidOpenAPIDTO>(apiresult.data.ToString());
            //自动执行签到操作
            if (result.SignStatus == "未签到")
            {
                // The JSON round trip copies the entity's values into the sign model wherever
                // property names match.
                var model = JsonConvert.DeserializeObject<BidOpenParamSignModel>(JsonConvert.SerializeObject(entity));
                model.corpName = App.Instance.LoginNtt.Name;
                model.corpPhone = App.Instance.LoginNtt.Phone;
                var sinresult = await service.setSignStatus(model);
                // Any status other than "100" counts as a failed sign-in.
                if (sinresult.status != "100")
                {
                    DependencyService.Get<IToast>().LongAlert(@sinresult.message);
                    await Navigation.PopAsync();
                    return null;
                    
                }
                //签到成功后，设置title为“项目签到”
                this.Title = "项目签到";
                apiresult = await service.GetDetailFormDataAsync(entity);
                result = JsonConvert.DeserializeObject<BidOpenAPIDTO>(apiresult.data.ToString());
            }
            var servertimeresult = await service.GetServerTimeAsync();
            // Example: a start of 10:00 against a server time of 9:58 gives a two-minute
            // countdown; a start already past leaves ticks at 0.
            var datespan = (result.DatePBStart.Subtract(Convert.ToDateTime(servertimeresult.data))).Duration();
            long ticks = 0;
            datePbStart = result.DatePBStart;
            if (result.DatePBStart>Convert.ToDateTime(servertimeresult.data)) {
                //签到时间小于开标开始时间，投标单位无需等待其他投标单位签到完成
                //取得倒计时长用于开始倒计时
                ticks = datespan.Ticks;
                
                InitStack(false);
            } else {
                BindSignList();
                InitStack(true);
            }
             
            var dayList = new List<CountDownViewModel>()
            {
                new CountDownViewModel(ticks, "开标",null),
            };
            //开始倒计时
            this.listView.ItemsSource = dayList;
            
            return result;
        }
        /// <summary>
        /// True shows the sign list and hides the project info; false does the reverse.
        /// </summary>
        private void InitStack(bool b) {
            pinfoStack.IsVisible = !b;
            signStack.IsVisible = b;
            
        }
        /// <summary>
        /// Runs on each appearance, so loading and the automatic sign-in check repeat.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            var result = await InitData(input);
           
            this.BindingContext = result;
        }
        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Clears the selection so a tapped row does not stay highlighted.
            if (e.Item == null)
            {
                return;
            }
            ((ListView)sender).SelectedItem = null;
        }
        private void BindSignList()
        {
        }
    }




}
