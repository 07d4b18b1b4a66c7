/*
 * Shows a countdown to the bid-opening start time, measured against the server clock, and polls
 * the server once a second while the page is shown. When the reported flow ID is 3, the timer
 * stops and this page is swapped in the navigation stack for the decrypt page. Otherwise, while
 * the popup is closed, it asks for sign-in confirmation data (status 0), then decrypt confirmation
 * data (status 1), and opens the popup with whichever returns first. The timer is created in
 * OnAppearing and stopped in OnDisappearing or on the back button. The same DTO, bid-open model
 * and trade entity are passed on to the settings view and to every page opened from here.
 */
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.TextInputLayout;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Timers;
using Newtonsoft.Json;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewSignPage : ContentPage
    {
        System.Timers.Timer t;
        /// <summary>
        /// Set on the first call to GoToDecrypt so that later calls return at once and the decrypt
        /// page is pushed only once.
        /// </summary>
        private bool _goingToDecrypt;
        private BidOpenAPIDTO _bidOpenDto = new BidOpenAPIDTO();
        private BidOpenService _service = new BidOpenService();
        private BidOpenModel _bidOpenNtt = new BidOpenModel();
        private TradeInfoEntity _tradeNtt = new TradeInfoEntity();
        XSCQViewModel xsmodel = new XSCQViewModel();
        DateTime datePbStart;
        public NewSignPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item)
        {
            _bidOpenNtt = bmodel;
            InitializeComponent();
            _bidOpenDto = input;
            _tradeNtt = item;
            BindingContext = input;
            // The sign-voucher button is shown only when the DTO carries a non-empty SignPZ value.
            if (!string.IsNullOrEmpty(_bidOpenDto.SignPZ))
            {
                btnSignpz.IsVisible = true;
            }
            InitSettingsView();
        }

        private void InitSettingsView()
        {
            settingView.BidOpenDto = _bidOpenDto;
            settingView.BidOpenNtt = _bidOpenNtt;
            settingView.TradeNtt = _tradeNtt;
            settingView.flag = 1;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // The countdown is based on server time, not the device clock.
            var timedto = await _service.GetServerTimeAsync();
            // Duration makes the difference positive, so the check below decides whether to use
            // it: a start of 10:05 against a server time of 10:00 gives 5 minutes (3,000,000,000
            // ticks), while a start of 9:55 also gives 5 minutes but leaves the count at 0.
            var ts = _bidOpenDto.DatePBStart.Subtract(Convert.ToDateTime(timedto.data)).Duration();
            long _count = 0;
            datePbStart = _bidOpenDto.DatePBStart;
            if (_bidOpenDto.DatePBStart > Convert.ToDateTime(timedto.data))
            {
                _count = ts.Ticks;
            }
            List<CountDownViewModel> _lstentity = new List<CountDownViewModel>()
            {
                new CountDownViewModel(_count,"开标",null)
            };
            listView.ItemsSource = _lstentity;
            listView.HeightRequest = 76;
            
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why CheckStatus
            // sends its UI changes through BeginInvokeOnMainThread.
            t = new System.Timers.Timer(1000);
            t.Elapsed += CheckStatus;
            t.AutoReset = true;
            t.Enabled = true;            

            // A new view model is built each time the page appears and becomes the popup's binding
            // context.
            xsmodel = new XSCQViewModel(_tradeNtt);
            popupLayout.BindingContext = xsmodel;
        }

        public async void CheckStatus(Object source, ElapsedEventArgs e)
        {
            ApiResult result = await _service.GetFlowIdAsync(_bidOpenNtt);
            if (result.status == "100")//完成
            {
                
                FlowStatusDto dto = JsonConvert.DeserializeObject<FlowStatusDto>(result.data.ToString());
                int flow = dto.FlowID;
                // The timer is stopped before the navigation is queued, so no new ticks start it
                // again. A tick already in progress is still blocked by the _goingToDecrypt check.
                if (flow == 3)
                {
                    t.Stop();
                    Device.BeginInvokeOnMainThread(() => 
                    {
                        GoToDecrypt();
                    });
                }
            }

            // The queries run only while the popup is closed, so an open prompt is never replaced
            // by a new one.
            if (!popupLayout.IsOpen)
            {
                //签到确认弹出查看
                var XSInfo = await GetXsInfo(0);
                var fentity = XSInfo;
                if (fentity != null)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        this.xsmodel._item.XSDto = fentity;
                        xsmodel.XSEntity.BidNameShow = fentity.BidName + "(" + fentity.Code + ")";
                        popupLayout.IsOpen = true;
                    });
                    
                }
                else
                {
                    //解密确认弹出查看
                    XSInfo = await GetXsInfo(1);
                    fentity = XSInfo;
                    if (fentity != null)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            this.xsmodel._item.XSDto = fentity;
                            xsmodel.XSEntity.BidNameShow = fentity.BidName + "(" + fentity.Code + ")";
                            popupLayout.IsOpen = true;
                        });
                    }
                }
            }

        }

        /// <summary>
        /// Sends the trade's KeyGuid with the given status and returns the deserialized XSDto when
        /// the status is "100". Any other status gives null, which callers read as "no prompt".
        /// </summary>
        public async Task<XSDto> GetXsInfo(int status)
        {
            BidXSCQModel model = new BidXSCQModel();
            model.Pguid = _tradeNtt.KeyGuid.ToString();
            model.Staus = status;
            ApiResult result = await _service.GetXSCQStatusAsync(model);
            if (result.status == "100")//完成
            {
                return JsonConvert.DeserializeObject<XSDto>(result.data.ToString());
            }
            return null;
        }

        private async void GoToDecrypt()
        {
            if (_goingToDecrypt)
            {
                return;
            }
            _goingToDecrypt = true;
            popupLayout.IsOpen = false;
            // On iOS the decrypt page is pushed and this page is then removed. On other platforms
            // the decrypt page is inserted below this one and this page is popped. Both paths end
            // with the decrypt page in place of this page.
            if (Device.RuntimePlatform.ToUpper() == "IOS")
            {
                await Navigation.PushAsync(new NewDecryptPage(_bidOpenDto, _bidOpenNtt, _tradeNtt)
                {
                    Title = _bidOpenDto.ProjectName
                });
                Navigation.RemovePage(this);
            }
            else
            {
                Navigation.InsertPageBefore(new NewDecryptPage(_bidOpenDto, _bidOpenNtt, _tradeNtt)
                {
                    Title = _bidOpenDto.ProjectName
                }, this);
                await Navigation.PopAsync();
            }
        }
        /// <summary>
        /// 返回上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnBackButtonClicked(object sender, System.EventArgs e)
        {
            // t is null if the page is left before OnAppearing has created the timer.
            if (t != null)
            {
                t.Stop();
            }
            await Navigation.PopAsync();
        }

        /// <summary>
        /// 签到凭证查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnSignPZButtonClicked(object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new WebViewCommonPage(_bidOpenDto)
            {
                Title = _bidOpenDto.ProjectName
            });
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (t != null)
            {
                t.Stop();
            }
            // OnAppearing makes a new view model, whose timers start again.
            xsmodel.StopTimer();
        }

        private void OnIDClicked(object sender, System.EventArgs e)
        {
            // The ID popup is bound to the logged-in user's entity each time it opens.
            IdPopLayout.BindingContext = App.Instance.LoginNtt;
            IdPopLayout.IsOpen = true;
        }
    }
}
