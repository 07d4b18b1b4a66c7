/*
 * Runs the password login screen: the bound account and the password entry are checked for
 * emptiness, posted through LoginHttpService, parsed from the JSON reply into a user record, and
 * saved through LoginService. Each step of that chain returns an OptRslt, and the first failing
 * step's message is shown as a toast. After success the page requests several permissions, then
 * either makes AppShell the main page or pops back, depending on the constructor argument. A
 * stored login found when the page appears skips the form, and a toggle swaps this page for the
 * SMS login page.
 */
using QuataNo.CommonUtils;
using QuataNo.Models;
using QuataNo.Models.HttpModel;
using QuataNo.Models.Model;
using QuataNo.Services;
using QuataNo.Services.JudgeNetWork;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        /// <summary>
        /// Zero means a successful login replaces the main page with AppShell; any other value
        /// means the page pops itself instead. The value is also handed on to the SMS login page.
        /// </summary>
        private int _arg = 0;

        private readonly IJudgeNetWorkService _ijudge = DependencyService.Get<IJudgeNetWorkService>();

        private readonly IToast _itoast = DependencyService.Get<IToast>();

        public LoginPage(int arg=0)
        {
            InitializeComponent();
            // BtnLogin_Clicked casts BindingContext back to LoginModel, so it must stay a
            // LoginModel.
            this.BindingContext = new LoginModel();
            _arg = arg;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInfoService userInfoService = new UserInfoService();
            var name = userInfoService.GetLoginNtt();
            // Any non-null result from GetLoginNtt goes straight to AppShell, whatever _arg holds.
            if (name != null)
            {
                Application.Current.MainPage = new AppShell();
            }
        }

        async void BtnLogin_Clicked(object sender, EventArgs e)
        {
            // Any one of the three connection checks passing is enough; only when all three fail
            // is the modal ErrorPage shown.
            if (_ijudge.IsMobileConnected() || _ijudge.IsNetWorkConnected() || _ijudge.IsWifiConnected())//网络正常
            {
                var btn = (Syncfusion.XForms.Buttons.SfButton)sender;
                // Disabling the button blocks repeat taps while the request is awaited. It is
                // re-enabled on every outcome, including the catch.
                btn.IsEnabled = false;
                LoginModel loginModel = (LoginModel)BindingContext;
                // The password is read from the entry control rather than through the binding.
                loginModel.Password = PasswordEntry.Text;
                DependencyService.Get<IToast>().LongAlert("登录用户为" + loginModel.Account);
                try
                {
                    var r = await AppUserLogin(loginModel);
                    btn.IsEnabled = true;
                    if (!r.Result)
                    {
                        DependencyService.Get<IToast>().LongAlert(r.ResultMessage);
                    }
                    else
                    {
                        //弹出申请权限的窗口
                        await Utils.CheckStorageReadPermission();
                        await Utils.CheckPhonePermission();
                        await Utils.CheckCameraPermission();
                        await Utils.CheckInternetPermission();
                        await Utils.CheckStorageWritePermission();
                        if (_arg == 0)
                        {
							Application.Current.MainPage = new AppShell();
                        }
                        else
                        {
                            await Navigation.PopAsync();
                        }
                        
                    }
                }
                catch (System.Exception)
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
        /// 用户登录相关操作
        /// </summary>
        private async Task<OptRslt> AppUserLogin(LoginModel model)
        {
            // Each step passes on only when Result is true, and the string form of its ResultValue
            // feeds the next step.
            OptRslt optRslt = LoginCheck(model);
            if (!optRslt.Result)
            {
                return optRslt;
            }
            model.Password = model.Password;
            optRslt = await new LoginHttpService().LoginPostApi(model);
            if (!optRslt.Result)
            {
                return optRslt;
            }
            optRslt = LoginResultParse(optRslt.ResultValue.ToString());
            if (!optRslt.Result)
            {
                return optRslt;
            }
            optRslt = LoginSava(optRslt.ResultValue.ToString(), model);
            return optRslt;
        }

        /// <summary>
        /// 登录检查
        /// </summary>
        /// <returns>操作结果</returns>
        private OptRslt LoginCheck(LoginModel model)
        {
            OptRslt optRslt = new OptRslt();
            // The account is checked first, so with both fields empty only the account message
            // appears. Only passing both checks sets Result to true.
            if (string.IsNullOrEmpty(model.Account))
            {
                optRslt.ResultMessage = "请输入用户名";
                return optRslt;
            }
            if (string.IsNullOrEmpty(model.Password))
            {
                optRslt.ResultMessage = "请输入密码";
                return optRslt;
            }

            optRslt.Result = true;
            return optRslt;
        }

        /// <summary>
        /// 登录结果解析
        /// </summary>
        /// <param name="resultData">请求结果</param>
        /// <returns>操作结果</returns>
        public OptRslt LoginResultParse(string resultData)
        {
            OptRslt rslt = new OptRslt();
            if (string.IsNullOrEmpty(resultData))
            {
                rslt.ResultMessage = "登录失败，请检查用户名密码是否正确";
                return rslt;
            }

            // A JSON reply of null deserializes to null and gets the same message as an empty
            // reply.
            ApiRsltModel apiResult = JsonConvert.DeserializeObject<ApiRsltModel>(resultData.Trim());
            if (apiResult == null)
            {
                rslt.ResultMessage = "登录失败，请检查用户名密码是否正确";
                return rslt;
            }

            // Both the Result flag and Code 200 are required; for example, Result true with Code
            // 500 shows the server's Msg.
            if (!apiResult.Result || apiResult.Code != 200)
            {
                rslt.ResultMessage = apiResult.Msg;
                return rslt;
            }
            if (apiResult.Data == null)
            {
                rslt.ResultMessage = "用户名密码错误，请确认是否已购买证书。";
                return rslt;
            }

            rslt.Result = true;
            // Data goes on as an object; AppUserLogin calls ToString on it, and LoginSava
            // deserializes that text as AppUsrRslt.
            rslt.ResultValue = apiResult.Data;
            return rslt;
        }

        private OptRslt LoginSava(string resultData, LoginModel model)
        {
            OptRslt optRslt = new OptRslt();
            AppUsrRslt appUsrRslt = JsonConvert.DeserializeObject<AppUsrRslt>(resultData);
            // Only a negative RightCode is rejected here; zero or above goes on to be saved.
            if (appUsrRslt.RightCode < 0)
            {
                optRslt.ResultMessage = "登录用户无效请与企业管理员联系确认。";
                return optRslt;
            }
            
            // The save result replaces optRslt, so its Result decides success; the user record
            // then becomes ResultValue.
            optRslt = new LoginService().LoginSave(appUsrRslt);
                
            optRslt.ResultValue = appUsrRslt;
            return optRslt;
        }

        protected async void OnLoginToggleClicked(object sender, EventArgs e)
        {
            // Inserting the SMS page below this one and then popping swaps the two pages without
            // growing the stack. The same _arg is passed so the SMS page ends the same way.
            this.Navigation.InsertPageBefore(new LoginSMSPage(_arg), this);
            await this.Navigation.PopAsync();
        }
    }
}
