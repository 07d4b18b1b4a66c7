/*
 * Shows a certificate user's details and downloads that user's certificate through a platform
 * certificate service. When the page appears, the button is enabled, relabelled if a certificate
 * already exists, and certificate info is loaded into the bindings. The button either opens the
 * seal page for an existing certificate or, after a warning, runs the download. The download
 * selects the user, gets a PIN, creates a seal remotely, enrolls with the PIN, stores and submits
 * the certificate info, sends a result message and closes the page. Loading and downloading share
 * ActAndSaveCertInfo, which stores info locally once per user.
 */
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Services.Http;
using QuataNo.Views.NewApp;
using Newtonsoft.Json;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.MobileCA
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CertInfoPage : ContentPage
    {
        /// <summary>
        /// Holds the enrollment PIN; set by the two-argument constructor, otherwise filled by the
        /// prompt in the download flow.
        /// </summary>
        private string _safePin;
        private string _certUserId;
        private LoginEntity _loginNtt;
        private UserInfoService uiServ;
        private CertUserService _certUserServ = new CertUserService();
        private readonly ICertService _icertSdkServ = DependencyService.Get<ICertService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private readonly CertUserHttpService _cuHttpServ = new CertUserHttpService();
        private BaseDAO<AppEntity> _appDao = new BaseDAO<AppEntity>();
        /// <summary>
        /// Used when the PIN is already known, so the later download skips the PIN prompt; the
        /// toast points the user to the download button.
        /// </summary>
        public CertInfoPage(string certUserId, string pin)


        {
            InitializeComponent();
        
            _safePin = pin;
            _itoast.LongAlert("请点击下载证书按钮 下载证书");
            _certUserId = certUserId;
        }

        /// <summary>
        /// With no PIN given, the download flow prompts for one.
        /// </summary>
        public CertInfoPage(string certUserId)
        {
            InitializeComponent();
            _certUserId = certUserId;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // CertBtnClieked disables the button on each click, so it is re-enabled whenever the
            // page appears again, for example after returning from the seal page.
            downLoadBtn.IsEnabled = true;
            if (_icertSdkServ.CheckUserHasCert(_certUserId))
            {
                downLoadBtn.Text = "查看证书印章";
            }
            // InitPageData is async void and not awaited, so the page can show before certificate
            // data arrives.
            InitPageData();
        }

        private async void InitPageData()
        {
            uiServ = new UserInfoService();
            _loginNtt = App.Instance.LoginNtt;
            BindingContext = _loginNtt;
            var result = await ActAndSaveCertInfo();
            // A null result or null Data becomes an empty string, which deserializes to null, so
            // the frame binding below is skipped.
            var json = result?.Data ?? "";
            if (JsonConvert.DeserializeObject<List<QRCertBean>>(json) != null)
            {
                // The frame binds to the element at index 1, the second entry of the deserialized
                // list.
                certFrame.BindingContext = JsonConvert.DeserializeObject<List<QRCertBean>>(json)[1];
            }
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async Task DownLoadCertBtnClieked()
        {
            // These early returns end with a toast and leave the button disabled until the page
            // appears again.
            if (_icertSdkServ.CheckUserHasCert(_certUserId))
            {
                _itoast.LongAlert("用户已拥有证书 无法重复下载");
                return;
            }
            if (!_icertSdkServ.CheckUserActiveStatus(_certUserId))
            {
                _itoast.LongAlert("用户未激活 请重新激活用户并更新订单");
                return;
            }
            // The SDK works on a current user, so it must be selected before enrollment; on
            // failure the toast shows the ID the SDK currently holds.
            var setUserResult = await _icertSdkServ.SetUser(_certUserId);
            if (!setUserResult.Result)
            {
                _itoast.LongAlert("用户选择失败 当前用户ID:" + _icertSdkServ.GetCurrentUserID());
                return;
            }
            if (string.IsNullOrEmpty(_safePin))
            {
                // The prompt is shown only when no PIN came in through the two-argument
                // constructor; a cancelled prompt stops the download before the seal is created.
                _safePin = await DisplayPromptAsync("证书下载PIN码", "输入用户PIN", "确定", "取消", maxLength: 6,initialValue: "") ;
                if (string.IsNullOrEmpty(_safePin))
                {
                    downLoadBtn.IsEnabled = true;
                    return;
                }
            }
            // The popup stays open through the seal call, enrollment and submission, and closes at
            // the end on both the success and the failure branch.
            popupLayout.IsOpen = true;
            var createSealPost = new HttpBaseModel<object>
            {
                AppUserKey = _loginNtt?.AppUserKey,
                Data = new { CertUserID = _certUserId }
            };
            var sealResult = await _cuHttpServ.CreateSealPost(createSealPost);
            // Enrollment runs only when the seal call reports Result true and Code 200; otherwise
            // the server message is shown and the button re-enabled.
            if (sealResult.Result && sealResult.Code == 200)
            {
                var enrollResult = await _icertSdkServ.EnrollCertWithPin(_safePin);
                if (enrollResult.Result)
                {
                    _itoast.LongAlert("下载证书成功");
                    // Reading again after enrollment saves the new info locally if none was stored
                    // yet, and its JSON is also sent to the server.
                    var certInfoResult = await ActAndSaveCertInfo();
                    if (certInfoResult.Result)
                    {
                        var postData = new HttpBaseModel<SubmitData>
                        {
                            AppUserKey = _loginNtt.AppUserKey,
                            Data = new SubmitData
                            {
                                OrderID = Guid.NewGuid().ToString(),
                                CertUserID = _certUserId,
                                CertInfos = JsonConvert.DeserializeObject<List<QRCertBean>>(certInfoResult.Data),
                                APPUUID=_appDao.GetList().FirstOrDefault().AppUUID,
                                UserGuid = App.Instance.LoginNtt.UserGuid,
                                DeviceSn  = "",
                            }
                        };
                        await _cuHttpServ.SubmitCertInfo(postData);
                    }
                }
                else
                {
                    _itoast.LongAlert(enrollResult.Message ?? "");
                }
                // The result message is sent whenever the seal step succeeded, whatever the
                // enrollment outcome, and the page is then popped.
                BidOpenService bidServ = new BidOpenService();
                await bidServ.SendUserMessage(new Models.BidOpenModel.MessageInput {
                    UserGuid = _loginNtt.AppUserKey,
                    Text = enrollResult.Result ? "下载证书成功" : "下载证书失败",
                    MessageTitle = "下载证书结果",
                    MessageType = (int)Models.BidOpenModel.MessageType.证书消息
                    }
                );
                await Navigation.PopAsync();
            }
            else
            {
                downLoadBtn.IsEnabled = true;
                _itoast.LongAlert(sealResult.Msg ?? "");
            }
            popupLayout.IsOpen = false;
        }


        /// <summary>
        /// Selects the user in the SDK and reads the active certificate info. It saves a new
        /// CertInfoEntity only if that read succeeded and no entry exists for this user, so
        /// repeated calls add no duplicates. It returns the SDK result unchanged, or a failed
        /// result carrying the user-selection message.
        /// </summary>
        public async Task<OptResult> ActAndSaveCertInfo()
        {
            var setUser = await _icertSdkServ.SetUser(_certUserId);
            if (setUser.Result)
            {
                var certInfoResult = await _icertSdkServ.GetActiveCertInfo();
                var certInfo = _certUserServ.GetCertInfoList(_certUserId).FirstOrDefault();
                if (certInfoResult.Result && certInfo == null)
                {
                    _certUserServ.SaveCertInfo(new CertInfoEntity
                    {
                        Id = Guid.NewGuid().ToString(),
                        CertUserID = _certUserId,
                        QRCertBeanListStr = certInfoResult.Data
                    });
                }
                return certInfoResult;
            }
            return new OptResult
            {
                Result = false,
                Message = setUser.Message
            };
        }

        private async void CertBtnClieked(object sender, EventArgs e)
        {
            // Disabling first keeps repeated taps from starting a second download or navigation.
            downLoadBtn.IsEnabled = false;
            if (_icertSdkServ.CheckUserHasCert(_certUserId))
            {

                await Navigation.PushAsync(new NewAddSignPage(_certUserId, _loginNtt.AppUserKey, "证书印章"));
            }
            else
            {
                await DisplayAlert("提示", "证书下载完成以后请不要卸载此应用程序，否则需要重新购买证书！", "知道了");
                await DownLoadCertBtnClieked();

            }
        }

        /// <summary>
        /// Shows the same uninstall warning, without starting a download.
        /// </summary>
        private async void AlertBtnClieked(object sender, EventArgs e)
        {
            await DisplayAlert("提示", "证书下载完成以后请不要卸载此应用程序，否则需要重新购买证书！", "知道了");
        }

    }
}
