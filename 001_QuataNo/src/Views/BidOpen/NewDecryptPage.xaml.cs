/*
 * Runs the decryption step of a bid opening. The constructor stores the transfer object and
 * models, sets FlowId to 3, and picks the encrypted key data; a missing key hides the decrypt
 * button. OnAppearing loads server time and the flow end time, shows a countdown, and starts a
 * one-second timer. On each tick, CheckStatus polls the flow and the file's decryption status,
 * updates the label and button on the main thread, and moves to NewCBInfoPage once the flow query
 * succeeds. The decrypt button registers a plan and opens DecryptPage, whose result reaches the
 * static ReceiveCallBackEvent and then EncrptCallback.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Views;
using QuataNo.Views.NewApp;
using QuataNo.Views.Share;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Timers;
using Syncfusion.XForms.PopupLayout;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewDecryptPage : ContentPage
    {
        #region 私有属性
        /// <summary>
        /// Encrypted key material taken from KeyInfo1 or KeyInfo2 in the constructor; when it stays
        /// null or empty the page treats it as no phone encryption and keeps the decrypt button
        /// hidden.
        /// </summary>
        private string encData;
        /// <summary>
        /// Polling timer, created anew in each OnAppearing and stopped on disappearing or before
        /// navigation.
        /// </summary>
        private Timer t;
        private DateTime datePbStart;
        private string _appuserkey;
        /// <summary>
        /// Holds 0 or 1; changed only through Interlocked.Exchange so that overlapping timer
        /// callbacks schedule navigation at most once per page instance.
        /// </summary>
        private int _navigating;
        /// <summary>
        /// 解密回调
        /// </summary>
        /// <param name="_decrptEntity"></param>
        /// <param name="_result"></param>
        public static void ReceiveCallBackEvent(string _decrptEntity, string _result)
        {
            var decrptEntity = JsonConvert.DeserializeObject<BidOpenDecrptModel>(_decrptEntity);

            // A fresh instance from the parameterless constructor is enough here, because
            // EncrptCallback only uses the field-initialized service and the arguments, not the
            // page's controls.
            var page = new NewDecryptPage();
            page.EncrptCallback(decrptEntity, _result);
        }

        #endregion

        #region 公共属性

        BidOpenAPIDTO _bidOpenDto = new BidOpenAPIDTO();
        BidOpenService _service = new BidOpenService();
        BidOpenModel _bidOpenNtt = new BidOpenModel();
        TradeInfoEntity _tradeNtt = new TradeInfoEntity();

        #endregion

        #region 构造函数

        public NewDecryptPage(BidOpenAPIDTO input, BidOpenModel bmodel, TradeInfoEntity item)
        {
            _bidOpenNtt = bmodel;
            _bidOpenNtt.FlowId = 3;
            _tradeNtt = item;

            InitializeComponent();

            _bidOpenDto = input;

            BindingContext = input;

            InitSettingsView();

            // When both EncType and EncType2 equal 3, the second check runs later, so KeyInfo2
            // wins.
            if (_bidOpenDto.EncType == 3)
            {
                encData = _bidOpenDto.KeyInfo1;
            }
            if (_bidOpenDto.EncType2 == 3)
            {
                encData = _bidOpenDto.KeyInfo2;
            }
            if (string.IsNullOrEmpty(encData))
            {
                btnDecrypt.IsVisible = false;
            }

            #endregion
        }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public NewDecryptPage()
        {

        }

        /// <summary>
        /// 初始化设置界面，解决闪烁问题
        /// </summary>
        private void InitSettingsView()
        {
            settingView.BidOpenDto = _bidOpenDto;
            settingView.BidOpenNtt = _bidOpenNtt;
            settingView.TradeNtt = _tradeNtt;
            settingView.flag = 3;
        }

        /// <summary>
        /// 页面出现方法，页面出现的时候 会调用该方法
        /// </summary>
        protected async override void OnAppearing()
        {
            base.OnAppearing();

            // The server clock, not the device clock, is the reference for the countdown.
            var serverTime = await _service.GetServerTimeAsync();
            // GetFlowId is called synchronously; only a "100" status replaces EndTime with the
            // flow's IstTime.
            var flowResult = _service.GetFlowId(_bidOpenNtt);
            if(flowResult.status == "100")
            {
                var flowStatus = JsonConvert.DeserializeObject<FlowStatusDto>(flowResult.data.ToString());
                _bidOpenDto.EndTime = flowStatus.IstTime;
            }
            // Duration() makes the span positive either way, so endTicks is taken only when
            // EndTime is still ahead; e.g. EndTime 10:05:00 against server 10:04:30 gives 30 s,
            // i.e. 300,000,000 ticks, and a passed end time gives 0. The casts require EndTime and
            // DatePBStart to have values.
            TimeSpan timeSpan = ((DateTime)_bidOpenDto.EndTime).Subtract(Convert.ToDateTime(serverTime.data)).Duration();
            long endTicks = 0;
            datePbStart = (DateTime)_bidOpenDto.DatePBStart;
            if (_bidOpenDto.EndTime > Convert.ToDateTime(serverTime.data))
            {
                endTicks = timeSpan.Ticks;
            }

            List<CountDownViewModel> list = new List<CountDownViewModel>
            {
                new CountDownViewModel(endTicks, "解密")
            };
            this.listView.ItemsSource = list;
            this.listView.HeightRequest = 78;
            // Elapsed fires on a thread-pool thread, which is why CheckStatus marshals every UI
            // change through Device.BeginInvokeOnMainThread.
            t = new Timer(1000);
            t.Elapsed += CheckStatus;
            t.AutoReset = true;
            t.Enabled = true;
        }

        private h_TbFileStatusDTO GetDecryptEntity()
        {
            // Queries the status of this page's file (KeyValue is FileId, which must have a value)
            // at FlowId 3; a null data payload yields null, which CheckStatus handles as no record
            // yet.
            BidOpenModel model = new BidOpenModel();
            model.ClassId = "5110";
            model.KeyValue = _bidOpenDto.FileId.Value.ToString();
            model.FlowId = 3;
            model.UserGuid = _bidOpenNtt.UserGuid;
            var decryptResult = _service.getDecryptData(model);
            if (decryptResult.data == null)
            {
                return null;
            }
            return JsonConvert.DeserializeObject<h_TbFileStatusDTO>(decryptResult.data.ToString());
        }

        /// <summary>
        /// 校验状态
        /// </summary>
        public void CheckStatus(object source, ElapsedEventArgs e)
        {
            // Asks whether flow 4 is reached for this bid; a "100" status triggers the move to the
            // next page.
            BidOpenModel m = new BidOpenModel() { ClassId = "5110", KeyValue = _bidOpenNtt.KeyValue, FlowId = 4, UserGuid=_bidOpenNtt.UserGuid };
            var flowResult = _service.GetFlowId(m);
            // Exchange returns the old value, so only the first call that sees 0 proceeds; later
            // ticks skip navigation even if the status is still "100".
            if (flowResult.status == "100" && System.Threading.Interlocked.Exchange(ref _navigating, 1) == 0)
            {
                t.Stop();
                Device.BeginInvokeOnMainThread(() =>
                {
                    GoToDecrypt();

                });
            }


            // The status refresh still runs in the same tick that scheduled navigation.
            var data = GetDecryptEntity();

            if (data != null)
            {
                // FileStatus 2 and above, except 3, 5 and 200, shows success (e.g. 4); 0 or 1
                // shows in progress; 200 asks the user to start decryption; negative values, 3 and
                // 5 fall to the last branch, which changes the UI only when no key data exists.
                if (data.FileStatus >= 2 && data.FileStatus != 3 && data.FileStatus != 5 && data.FileStatus != 200)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        imgDecrypt.IsVisible = true;
                        imgDecrypt.Source = "success_ico";
                        lblDecrypt.Text = "解密成功等待查看报价";
                        btnDecrypt.IsVisible = false;
                    });
                }
                else if (data.FileStatus < 2 && data.FileStatus >= 0)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        imgDecrypt.IsVisible = true;
                        lblDecrypt.Text = "正在解密中...";
                        btnDecrypt.IsVisible = false;
                    });
                }
                else if (data.FileStatus == 200)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        lblDecrypt.Text = "请发起解密...";
                        btnDecrypt.IsVisible = true;
                    });
                }
                
                else
                {
                    if (string.IsNullOrEmpty(encData))
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            btnDecrypt.IsVisible = false;
                            lblDecrypt.Text = "未检测到手机加密\r\n请前往网页进行解密";
                        });
                    }
                }
            }
            else
            {
                // No status record: the button state depends only on whether key data was found.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (string.IsNullOrEmpty(encData))
                    {
                        btnDecrypt.IsVisible = false;
                        lblDecrypt.Text = "未检测到手机加密，请前往网页进行解密";
                    }
                    else
                    {
                        btnDecrypt.IsVisible = true;
                        lblDecrypt.Text = "请发起解密...";
                    }
                });
            }

        }

        //解密完成跳转
        private async void GoToDecrypt()
        {
            if (t != null)
            {
                t.Stop();
            }
            
            // Both branches leave NewCBInfoPage in place of this page on the stack; iOS pushes and
            // then removes this page, other platforms insert the new page beneath and pop.
            if(Device.RuntimePlatform.ToUpper() == "IOS")
            {
                await Navigation.PushAsync(new NewCBInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt) { Title = _bidOpenDto.ProjectName });
                Navigation.RemovePage(this);
            }
            else
            {
                Navigation.InsertPageBefore(new NewCBInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt) { Title = _bidOpenDto.ProjectName }, this);
                await Navigation.PopAsync();
            }
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        /// <summary>
        /// 退出请求动作界面消失执行该方法
        /// </summary>
        protected override void OnDisappearing()
        {
            // Stops polling while the page is hidden; returning to it runs OnAppearing, which
            // builds a new timer.
            if (t != null)
            {
                t.Stop();
            }
            base.OnDisappearing();
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnDecrypt_Clicked(object sender, EventArgs e)
        {
            // The JSON round trip copies the matching properties of the bid model into a decrypt
            // model; FileId and KeyGuid must have values or .Value throws.
            var decrptEntity = JsonConvert.DeserializeObject<BidOpenDecrptModel>(JsonConvert.SerializeObject(_bidOpenNtt));
            decrptEntity.UploadId = _bidOpenDto.FileId.Value;
            decrptEntity.KeyGuid = _bidOpenDto.KeyGuid.Value;
            // DecryptPage opens only after DecrptPlanNew reports "100"; any other status shows its
            // message and stops.
            var result = await _service.DecrptPlanNew(decrptEntity);
            if (result.status != "100")
            {
                DependencyService.Get<IToast>().LongAlert(result.message);
                return;
            }

            var parameters = new Dictionary<string, string>
            {
                ["_decryptData"] = encData,
                ["_decrptEntity"] = JsonConvert.SerializeObject(decrptEntity)
            };
            
            // The static ReceiveCallBackEvent is handed over so the result can be processed even
            // after this page is gone.
            await Navigation.PushAsync(new DecryptPage(parameters, ReceiveCallBackEvent));

        }

        public async void EncrptCallback(BidOpenDecrptModel decrptEntity, string resultMsg)
        {
            // resultMsg must be OptResult JSON; an empty Data field ends the call without applying
            // anything.
            var data = JsonConvert.DeserializeObject<OptResult>(resultMsg);
            if (string.IsNullOrEmpty(data.Data))
            {
                return;
            }
            // The same decrypted value fills both entries of encMsg.
            decrptEntity.encMsg = new string[] { data.Data, data.Data };
            var result = await _service.DecrptPlanApply(decrptEntity);
            DependencyService.Get<IToast>().LongAlert(result.message);
        }

        /// <summary>
        /// Resetting Text keeps the combo box showing its fixed caption, so it acts as a menu
        /// rather than a selector.
        /// </summary>
        private void comboBoxPB_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            (sender as Syncfusion.XForms.ComboBox.SfComboBox).Text = "评标交互";
        }

        private async void comboBoxKB_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            (sender as Syncfusion.XForms.ComboBox.SfComboBox).Text = "开标信息";
            // A null selection or an unlisted item matches no case and only the caption is reset.
            switch (e.Value?.ToString())
            {
                case "项目详情":
                    await Navigation.PushAsync(new BidOpenProjectInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt, 3) { Title = _bidOpenDto.ProjectName });
                    break;
                case "开标公告":
                    await Navigation.PushAsync(new GGInfoPage(_bidOpenDto, _bidOpenNtt, _tradeNtt, 3) { Title = _bidOpenDto.ProjectName });
                    break;
            }
        }

        private void comboBoxBH_SelectionChanged(object sender, Syncfusion.XForms.ComboBox.SelectionChangedEventArgs e)
        {
            (sender as Syncfusion.XForms.ComboBox.SfComboBox).Text = "标后信息";
        }

        /// <summary>
        /// Same signature as ReceiveCallBackEvent, taking the serialized entity and the result
        /// text.
        /// </summary>
        public delegate void ReceiveCallBackEventHandler(string decrptEntity, string result);
    }
}
