/*
 * Runs a lip-movement liveness check for real-name verification. When the page appears, it builds
 * the Faceid credential and client profile, fetches a live code and shows its first four
 * characters in four labels. The start button records a low-quality video, keeps its bytes and
 * sends them for recognition together with the name, the ID number and that code. A "Success"
 * result sets the login's IsAuth flag to "1", posts it to the login service, stores it locally
 * when accepted and sends the user a message. Every returned result then opens the success page,
 * so TencInit and TencGetNumber must run before the button submits.
 */
using QuataNo.CommonUtils;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Syncfusion.XForms.PopupLayout;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TencentCloud.Common;
using TencentCloud.Common.Profile;
using TencentCloud.Faceid.V20180301;
using TencentCloud.Faceid.V20180301.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime;

namespace QuataNo.Views.NewApp.UserAuth
{
    /// <summary>
    /// 视频采集页
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserAuthVideoPage : ContentPage
    {
        #region --变量/常量--
        private byte[] _videoBytes;
        private string _name;
        private string _idCard;
        private Credential cred;
        private ClientProfile clientProfile;
        /// <summary>
        /// Live code returned by TencGetNumber; it is shown to the user and sent back as
        /// ValidateData.
        /// </summary>
        private string _authNumber;
        private QuataNo.Services.Http.UserAuthHttpService _httpService = new Services.Http.UserAuthHttpService();
        private readonly QuataNo.Services.IToast _itoast = DependencyService.Get<QuataNo.Services.IToast>(DependencyFetchTarget.GlobalInstance);
        private Services.BidOpenService _service = new Services.BidOpenService();
        private Services.LoginHttpService _lgService = new Services.LoginHttpService();
        #endregion

        #region --构造--
        public UserAuthVideoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name and ID number go into the recognition request unchanged.
        /// </summary>
        public UserAuthVideoPage(string name, string idcard) : this()
        {
            _name = name;
            _idCard = idcard;
        }
        #endregion

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Must run before TencGetNumber, which builds its client from cred and clientProfile.
            TencInit();
            _authNumber = await TencGetNumber();
            // Indexing assumes at least four characters; when the fetch fails, the fallback
            // "-1-1-1-1" fills the labels with '-', '1', '-', '1'.
            var array = _authNumber.ToArray();
            numberLabel1.Text = array[0].ToString();
            numberLabel2.Text = array[1].ToString();
            numberLabel3.Text = array[2].ToString();
            numberLabel4.Text = array[3].ToString();
        }

        private async void StartBtn_Clicked(object sender, EventArgs e)
        {
            if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakeVideoSupported)
            {
                await DisplayAlert("无可用设备", "没有可用相机，请检查摄像机", "确认");
                return;
            }
            var options = new StoreVideoOptions
            {
                Quality = VideoQuality.Low
            };

            // The size hint is set only when the platform is not iOS, and the name is upper-cased
            // first, so letter case does not matter.
            if (Device.RuntimePlatform.ToUpper() != "IOS")
                options.DesiredSize = 14000000;

            var file = await CrossMedia.Current.TakeVideoAsync(options);
            // A null file ends the handler before the busy popup opens.
            if (file == null)
            {
                return;
            }

            // The popup stays open until TencStartAuth closes it, on success and on exception
            // alike.
            popupLayout.IsOpen = true;
            var stream = file.GetStream();
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);

            stream.Seek(0, SeekOrigin.Begin);
            _videoBytes = bytes;

            // This call is not awaited, so the handler returns while the request runs;
            // TencStartAuth catches its own exceptions.
            TencStartAuth();
        }

        private void TencInit()
        {
            cred = new Credential
            {
                SecretId = ConstValue.SECRETID,
                SecretKey = ConstValue.SECRETKEY
            };

            clientProfile = new ClientProfile();
            clientProfile.HttpProfile.Endpoint = ConstValue.API_URL;
            clientProfile.SignMethod = "TC3-HMAC-SHA256";
        }

        private async void TencStartAuth()
        {
            try
            {
                FaceidClient client = new FaceidClient(cred, "ap-shanghai", clientProfile);
                LivenessRecognitionRequest req = new LivenessRecognitionRequest()
                {
                    IdCard = _idCard,
                    Name = _name,
                    VideoBase64 = Convert.ToBase64String(_videoBytes),
                    LivenessType = LivenessType.LIP.ToString(),
                    ValidateData = _authNumber,
                };

                // 返回的resp是一个LivenessRecognitionResponse的实例，与请求对象对应
                LivenessRecognitionResponse resp = await client.LivenessRecognition(req);
                // A null response or any result other than "Success" sets the flag to "0".
                App.Instance.LoginNtt.IsAuth = resp?.Result == "Success" ? "1" : "0";

                if (resp?.Result == "Success")
                {
                    var authmodel = new Models.Model.LoginAuthModel()
                    {
                        AppUserKey = App.Instance.LoginNtt.AppUserKey,
                        IsAuthType = App.Instance.LoginNtt.IsAuth,
                        IsAuth = App.Instance.LoginNtt.IsAuth,
                        IsAuthTime = DateTime.Now,
                    };

                    // The same model is stored locally only when the server accepts it.
                    var authResult = await _lgService.LoginAuthPostApiAsync(authmodel);
                    if (authResult.Result)
                    {
                        var lgservice = new Services.LoginService();
                        lgservice.LoginAuth(authmodel);
                    }
                    else
                    {
                        // When the server rejects the update, the flag goes back to "0", yet the
                        // message below is still sent and the success page is still shown.
                        App.Instance.LoginNtt.IsAuth = "0";
                        DependencyService.Get<QuataNo.Services.IToast>().LongAlert("服务器更新失败, 请联系管理员");
                    }

                    await _service.SendUserMessage(new Models.BidOpenModel.MessageInput()
                    {
                        UserGuid = App.Instance.LoginNtt.AppUserKey,
                        Text = "实名认证成功",
                        MessageTitle = "实名认证结果",
                        MessageType = (int)Models.BidOpenModel.MessageType.实名认证结果
                    });
                }

                popupLayout.IsOpen = false;
                // Reached for failed results too; the page receives the full response, which is
                // null when no response came back.
                await Navigation.PushAsync(new UserAuthSuccessPage(resp));
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                // On an exception, the popup closes and a toast appears, with no navigation.
                popupLayout.IsOpen = false;
                _itoast.LongAlert("认证失败, 请稍后重试");
            }
        }

        private async Task<string> TencGetNumber()
        {
            try
            {
                FaceidClient client = new FaceidClient(cred, "ap-shanghai", clientProfile);
                GetLiveCodeRequest req = new GetLiveCodeRequest()
                {
                };

                // 返回的resp是一个GetLiveCodeResponse的实例，与请求对象对应
                GetLiveCodeResponse resp = await client.GetLiveCode(req);
                // The live code is returned as the service sent it.
                return resp.LiveCode;
            }
            catch (Exception e)
            {
                string ex = e.Message;
                // The exception message is discarded, and a fixed string with the same characters
                // as the label fallback above is returned.
                return "-1-1-1-1";
            }
        }


    }
}
