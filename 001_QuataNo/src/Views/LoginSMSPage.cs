/*
 * Drives an SMS-code login screen: the user enters a phone number, requests a code, types it in
 * and logs in. BindingContext holds a LoginModel that every handler reads. Each server call
 * returns an OptRslt whose ResultValue text LoginResultParse unwraps into another OptRslt. Login
 * runs local checks, a server code check, the login request, envelope parsing and a local save of
 * the user, stopping at the first failed step. After login and four permission checks, _arg
 * decides whether the app switches to AppShell or pops back, and failures appear as long toasts
 * with the pressed button re-enabled.
 */
using System;
using System.Net.NetworkInformation;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Newtonsoft.Json;

using Syncfusion.XForms.Buttons;

using QuataNo.Renderers;
using QuataNo.Models.Model;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Services.JudgeNetWork;
using QuataNo.CommonUtils;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginSMSPage : ContentPage
    {
        /// <summary>
        /// Platform services resolved through DependencyService when the page is built; _ijudge
        /// supplies the three connectivity checks used before login.
        /// </summary>
        private readonly IJudgeNetWorkService _ijudge = DependencyService.Get<IJudgeNetWorkService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        /// <summary>
        /// Used by the two agreement-link handlers to fetch page content by id.
        /// </summary>
        private readonly BidOpenService _service = new BidOpenService();
        /// <summary>
        /// Set from the constructor. A value of 0 makes a successful login replace MainPage, and
        /// any other value pops back instead. It is passed on to LoginPage when the user switches
        /// login modes.
        /// </summary>
        private int _arg;
        public LoginSMSPage(int arg = 0)
        {
            InitializeComponent();
            // Every handler casts BindingContext to LoginModel, so it must stay a LoginModel for
            // those casts to succeed.
            BindingContext = new LoginModel();
            _arg = arg;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The two agreement buttons are disabled on tap and re-enabled only in their catch
            // blocks, so returning from the pushed help page re-enables them here.
            fwBtn.IsEnabled = true;
            ysBtn.IsEnabled = true;
        }
        /// <summary>
        /// 数据登录验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnVerifyCode_Clicked(object sender, EventArgs e)
        {
            var BtnVerify = (SfButton)sender;
            // Disabled at once so repeated taps do not request several codes; the early exit on a
            // bad phone number restores it.
            BtnVerify.IsEnabled = false;
            BtnVerify.BackgroundColor = Color.Gray;
            LoginModel model = (LoginModel)BindingContext;
            try
            {
                OptRslt result = PhoneCheck(model);
                if (!result.Result)
                {
                    BtnVerify.IsEnabled = true;
                    BtnVerify.BackgroundColor = Color.FromHex("#277DE1");
                    DependencyService.Get<IToast>().LongAlert(result.ResultMessage);
                    return;
                }
                // The countdown starts before the send request, so it runs whether or not sending
                // succeeds. Each tick posts a UI update that shows the current count and then
                // decrements it, and reaching 0 restores the button's color and label.
                int seconds = 60;
                Device.StartTimer(new TimeSpan(0, 0, 1), () =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        BtnVerify.Text = seconds + "s";
                        if (--seconds == 0)
                        {
                            BtnVerify.IsEnabled = true;
                            BtnVerify.BackgroundColor = Color.FromHex("#277DE1");
                            BtnVerify.Text = "获取验证码";
                        }
                    });
                    // Returning true keeps Device.StartTimer firing every second; returning false
                    // stops it once the counter reads 1.
                    if (seconds == 1)
                    {
                        return false;
                    }
                    return true;
                });
                result = await VerifyCodeSend(model);
                if (!result.Result)
                {
                    DependencyService.Get<IToast>().LongAlert(result.ResultMessage);
                    return;
                }
                DependencyService.Get<IToast>().LongAlert("验证码已发送，请查看手机");
                return;

            }
            catch (Exception ex)
            {
                BtnVerify.IsEnabled = true;
                BtnVerify.BackgroundColor = Color.FromHex("#277DE1");
                BtnVerify.TextColor = Color.White;
                DependencyService.Get<IToast>().LongAlert("发送验证码异常");
            }
        }
        /// <summary>
        /// 手机号码格式检验
        /// </summary>
        /// <param name="model"></param>
        private OptRslt PhoneCheck(LoginModel model)
        {
            // Failure returns carry only a message and leave Result at the value a new OptRslt
            // starts with; only a full pass sets it to true.
            OptRslt result = new OptRslt();
            if (string.IsNullOrEmpty(model.Phone))
            {
                result.ResultMessage = "请输入手机号码";
                return result;
            }
            // Eleven digits, starting with 1 and a second digit from 3 to 9, matched after
            // trimming: "13912345678" passes, while "12912345678" and any 10-digit number fail.
            var regex = @"^1[3456789]\d{9}$";
            if (!Regex.IsMatch(model.Phone.Trim(), regex))
            {
                result.ResultMessage = "手机号码格式不正确";
                return result;
            }
            result.Result = true;
            return result;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="model"></param>
        private async Task<OptRslt> VerifyCodeSend(LoginModel model)
        {
            // A null or failed transport result is passed back unchanged; otherwise its
            // ResultValue text is parsed as the server's result envelope.
            LoginHttpService service = new LoginHttpService();
            OptRslt result = await service.VerifyCodeSendPostApi(model);
            if (result == null || !result.Result)
            {
                return result;
            }
            return LoginResultParse(result.ResultValue.ToString());
        }
        /// <summary>
        /// 判断手机号真伪
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<OptRslt> CheckPhone(LoginModel model)
        {
            LoginHttpService service = new LoginHttpService();
            // Same flow as VerifyCodeSend, using the phone check endpoint instead.
            OptRslt result = await service.CheckPhone(model);
            if (result == null || !result.Result)
            {
                return result;
            }
            return LoginResultParse(result.ResultValue.ToString());

        }

        private void ButtonShow(SfButton btn)
        {
        }
        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnLogin_Clicked(object sender, EventArgs e)
        {
            // Any one of mobile, general or Wi-Fi connectivity is enough to attempt login; with
            // none, the modal ErrorPage is shown and nothing is sent.
            if (_ijudge.IsMobileConnected() || _ijudge.IsNetWorkConnected() || _ijudge.IsWifiConnected())
            {
                var btn = sender as SfButton;
                btn.IsEnabled = false;
                LoginModel model = (LoginModel)BindingContext;
                try
                {
                    // Exceptions from any step, including JSON parsing, land in the catch below,
                    // which re-enables the button.
                    OptRslt result = await AppUserLogin(model);
                    if (!result.Result)
                    {
                        btn.IsEnabled = true;
                        DependencyService.Get<IToast>().LongAlert(result.ResultMessage);
                        return;
                    }
                    // The four permission checks run in order and all four are always awaited. The
                    // page changes only when every one returns true. Otherwise the user stays here
                    // and the login button is enabled again.
                    var r = await Utils.CheckStorageReadPermission();
                    var w = await Utils.CheckStorageWritePermission();
                    var p = await Utils.CheckPhonePermission();
                    var c = await Utils.CheckCameraPermission();
                    if (r && w && p && c)
                    {
                        if (_arg == 0)
                        {
                            Application.Current.MainPage = new AppShell();
                        }
                        else
                        {
                            await Navigation.PopAsync();
                        }
                    }
                    else
                    {
                        btn.IsEnabled = true;
                        DependencyService.Get<IToast>().LongAlert("请授予应用所需权限");
                    }
                }
                catch (Exception)
                {
                    btn.IsEnabled = true;
                    DependencyService.Get<IToast>().LongAlert("登录异常");
                }
            }
            else
            {
                await Navigation.PushModalAsync(new ErrorPage());
            }
        }
        /// <summary>
        /// Each step returns early on failure. The login request is sent only after LoginCheck has
        /// passed, including the server-side code check, and the user is saved only after the login
        /// envelope reports success.
        /// </summary>
        private async Task<OptRslt> AppUserLogin(LoginModel model)
        {
            //login parameter check
            OptRslt result = await LoginCheck(model);
            if (!result.Result)
            {
                return result;
            }
            LoginHttpService service = new LoginHttpService();
            result = await service.LoginPostApi(model);
            if (!result.Result)
            {
                return result;
            }
            // At this point ResultValue holds the raw response text, which is unwrapped into the
            // envelope's Result, Msg and Data; Data is then read as the user record.
            result = LoginResultParse(result.ResultValue.ToString());
            if (!result.Result)
            {
                return result;
            }
            result = LoginSava(result.ResultValue.ToString(), model);
            return result;
        }
        /// <summary>
        /// 数据登录检验
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private async Task<OptRslt> LoginCheck(LoginModel model)
        {
            OptRslt result = new OptRslt();
            result = PhoneCheck(model);
            if (!result.Result)
            {
                return result;
            }
            // The empty check comes before the format check, so Trim is never called on a null
            // code.
            if (string.IsNullOrEmpty(model.VerifyCode))
            {
                result.Result = false;
                result.ResultMessage = "请输入六位验证码";
                return result;
            }
            // 判断是否同意许可协议
            if (IsRead.IsChecked == false)
            {
                result.Result = false;
                result.ResultMessage = "请确认已阅读软件许可及服务协议和隐私政策";
                return result;
            }
            {
                // Six characters drawn from letters, digits or a space, matched after trimming:
                // "a1B2c3" passes and "12345" fails on length.
                var regex = @"^[a-z A-Z 0-9]{6}$";
                if (!Regex.IsMatch(model.VerifyCode.Trim(), regex))
                {
                    result.Result = false;
                    result.ResultMessage = "验证码格式不正确";
                    return result;
                }
            }
            // With all local checks passed, the server confirms the code before LoginPostApi is
            // ever called.
            return await VerifyCodePostApi(model);
        }
        private async Task<OptRslt> VerifyCodePostApi(LoginModel model)
        {
            OptRslt result = new OptRslt();

            LoginHttpService service = new LoginHttpService();
            result = await service.VerifyCodePostApi(model);
            if (!result.Result)
            {
                return result;
            }
            return LoginResultParse(result.ResultValue.ToString());
        }
        public OptRslt LoginResultParse(string resultData)
        {
            OptRslt result = new OptRslt();
            // An empty response and a response that deserializes to null each produce a failed
            // result with a fixed message. Any other JSON is copied field by field, and malformed
            // JSON throws from JsonConvert to the caller.
            if (string.IsNullOrEmpty(resultData))
            {
                result.ResultMessage = "登录失败，请检查手机号码是否正确";
                return result;
            }
            ApiRsltModel rt = JsonConvert.DeserializeObject<ApiRsltModel>(resultData.Trim());
            if (rt == null)
            {
                result.ResultMessage = "登录失败，请确认手机号码是否已购买证书";
                return result;
            }
            result.Result = rt.Result;
            result.ResultMessage = rt.Msg;
            result.ResultValue = rt.Data;
            return result;
        }
        /// <summary>
        /// 用户登录信息保存
        /// </summary>
        /// <param name="resultData"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private OptRslt LoginSava(string resultData, LoginModel model)
        {
            OptRslt result = new OptRslt();
            // resultData is the envelope's Data as text. A negative RightCode rejects the user
            // before anything is stored, so -1 fails while 0 proceeds.
            AppUsrRslt usr = JsonConvert.DeserializeObject<AppUsrRslt>(resultData);
            if (usr.RightCode < 0)
            {
                result.ResultMessage = "登录用户无效，请与企业管理员联系确认。";
                return result;
            }
            LoginService _service = new LoginService();
            // On a failed save the service's message is replaced with a fixed one; on success the
            // deserialized user object becomes ResultValue.
            result = _service.LoginSave(usr);
            if (!result.Result)
            {
                result.ResultMessage = "登录失败，请与企业管理员联系确认。";
                return result;
            }
            result.ResultValue = usr;
            return result;
        }

        private void UserSettingSave(UserSettingEntity entity)
        {
            UserSettingService service = new UserSettingService();
            service.Save(entity);
        }
        /// <summary>
        /// 登录转换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnLoginToggleClicked(object sender, EventArgs e)
        {
            // Inserting LoginPage beneath this page and then popping swaps the two without growing
            // the navigation stack, and _arg carries over so the new page finishes login the same
            // way.
            Navigation.InsertPageBefore(new LoginPage(_arg), this);
            await Navigation.PopAsync();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 阅读许可协议 跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btnfw_Clicked(object sender, EventArgs e)
        {
            // Both agreement buttons are disabled together so only one help page opens at a time;
            // OnAppearing re-enables them when the user comes back.
            fwBtn.IsEnabled = false;
            ysBtn.IsEnabled = false;
            try
            {
                ApiResult result = await _service.GetNewsById("-1");
                // The fetched data is passed as text to HelpWebViewPage together with 1; the
                // handler below does the same with its own id and 2.
                await Navigation.PushAsync(new HelpWebViewPage(result.data.ToString(), 1));
            }
            catch (Exception)
            {
                fwBtn.IsEnabled = true;
                ysBtn.IsEnabled = true;
            }
        }

        private async void Btnys_Clicked(object sender, EventArgs e)
        {
            // Mirrors Btnfw_Clicked, including the shared disabling of both buttons.
            fwBtn.IsEnabled = false;
            ysBtn.IsEnabled = false;
            try
            {
                ApiResult result = await _service.GetNewsById("-2");
                await Navigation.PushAsync(new HelpWebViewPage(result.data.ToString(), 2));
            }
            catch (Exception)
            {
                fwBtn.IsEnabled = true;
                ysBtn.IsEnabled = true;
            }
        }
    }
}
