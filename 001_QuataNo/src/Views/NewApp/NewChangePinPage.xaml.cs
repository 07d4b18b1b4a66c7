/*
 * Lets a signed-in user change the PIN of their first certificate user through the certificate SDK
 * service. The constructor captures the login from App.Instance, and OnAppearing either loads the
 * certificate user or sends an unauthenticated user to the SMS login page. On submit, both PINs
 * must pass the length check. The SDK is first pointed at the certificate user, then asked to
 * change the PIN. The outcome is shown as a toast and also sent as a user message through
 * BidOpenService.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuataNo.Models;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    /// <summary>
    /// 修改PIN码
    /// </summary>
    public partial class NewChangePinPage : ContentPage
    {
        /// <summary>
        /// Read once in the constructor; its AppUserKey becomes the recipient of the result message
        /// on submit.
        /// </summary>
        private LoginEntity _lgNtt;
        private readonly ICertService _icertSdkServ = DependencyService.Get<ICertService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private CertUserEntity _cuNtt;
        private List<CertUserEntity> _cuNttList;

        public NewChangePinPage()
        {
            InitializeComponent();
            _lgNtt = App.Instance.LoginNtt;
        }
        protected override void OnAppearing()
        {
            if (_lgNtt != null)
            {
                try
                {
                    _cuNttList = App.Instance.CertUserNtts;
                    // Only the first certificate user is used; with a null or empty list this
                    // stays null and submitting shows an alert instead of changing the PIN.
                    _cuNtt = _cuNttList?.FirstOrDefault();
                }
                catch (Exception exception)
                {
                    _itoast.LongAlert(exception.Message);
                }
            }
            else
            {
                // Replacing MainPage discards the whole navigation stack, so the user starts again
                // from the SMS login page.
                Application.Current.MainPage = new NavigationPage(new LoginSMSPage(0));             
            }
        }
        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void BtnSubmit_Clicked(object sender, EventArgs e)
        {
            string newPin = txtPwd.Text?.ToString() ?? string.Empty;    //2021/12/16 新PIN码
            string oldPin = oldPwd.Text?.ToString() ?? string.Empty;    //2021/12/16 原始PIN码
           bool isValidLength = CheckPinLength(newPin,oldPin);

            // Two six-character strings can never be empty, so only the length check decides this
            // branch; for example "123456" and "654321" pass, while "12345" falls to the length
            // alert.
            if (isValidLength && !string.IsNullOrEmpty(newPin) && !string.IsNullOrEmpty(oldPin))
            {
                if (_cuNtt == null)
                {
                    _itoast.LongAlert("未找到证书用户");
                    return;
                }
                // SetUser must run before ChangeUserPin so the change targets this user; if its
                // Result is false, the page pops with no alert or message.
                var setUser = await _icertSdkServ.SetUser(_cuNtt.CertUserID); //2021/12/16  初始化用户
                if (setUser.Result)
                {
                    var pinr = await _icertSdkServ.ChangeUserPin(oldPin, newPin);     //2021/12/16  设置PIN码

                    _itoast.LongAlert("修改PIN码:" + pinr.Message);                    
                    var bidservice = new BidOpenService();

                    // The message text follows pinr.Result, whereas the toast above shows the
                    // SDK's own message text in every case.
                    await bidservice
                        .SendUserMessage(new MessageInput() { UserGuid = _lgNtt.AppUserKey, Text = pinr.Result ? "修改PIN码成功" : "修改PIN码失败", MessageTitle = "修改PIN码结果", MessageType = (int)MessageType.用户消息 });
                }
                await Navigation.PopAsync();
            }
            else if (!isValidLength)
            {               
                _itoast.LongAlert("PIN码长度不符合要求");

            }
        }
        /// <summary>
        /// Only the length is checked, so any six characters, not just digits, pass.
        /// </summary>
        private bool CheckPinLength(string newPin, string oldPin)
        {
            if (newPin.Length == 6 && oldPin.Length == 6) // 判断长度是否为 6
                return true; // 长度符合要求
            else
                return false; // 长度不符合要求

        }
    }
}
