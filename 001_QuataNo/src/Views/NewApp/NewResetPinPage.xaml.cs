/*
 * A page for resetting a certificate user's PIN. The constructor stores the login record taken
 * from the app instance. On appearing, if that record exists, the page picks the first certificate
 * user from the app's list. Otherwise it replaces the main page with an SMS login page. On submit,
 * the page validates the two PIN fields, selects the user in the certificate service, resets the
 * PIN with that user's admin PIN, reports the outcome as a toast and as a user message, and closes
 * the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewResetPinPage : ContentPage
    {
        private LoginEntity _lgNtt;
        private CertUserEntity _cuNtt;
        private List<CertUserEntity> _cuNttList;
        private readonly ICertService _icertSdkServ = DependencyService.Get<ICertService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();

        public NewResetPinPage()
        {
            InitializeComponent();
            // The login record is read only here, so OnAppearing decides whether to redirect based
            // on the value at construction.
            _lgNtt = App.Instance.LoginNtt;
        }

        protected override async void OnAppearing()
        {
            if (_lgNtt != null)
            {
                try
                {
                    _cuNttList = App.Instance.CertUserNtts;
                    // A null list leaves _cuNtt null, and submit then shows a toast instead of
                    // throwing.
                    _cuNtt = _cuNttList?.FirstOrDefault();
                }
                catch (Exception ex)
                {
                    _itoast.LongAlert(ex.Message);
                }
            }
            else
            {
                // Replacing MainPage discards the current navigation stack.
                Application.Current.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void BtnSubmit_Clicked(object sender, EventArgs e)
        {
            // A null entry becomes empty text, so it fails the six-character check instead of
            // throwing.
            string newPin = txtPwd.Text ?? string.Empty;
            string againPin = txtPwdAgain.Text?.ToString();
            if (newPin.Length != 6)
            {
                _itoast.LongAlert("新PIN码长度需6位");
            }
            else if (newPin != againPin)
            {
                _itoast.LongAlert("重置PIN码:两次输入PIN码不一致");
            }
            else if (_cuNtt == null)
            {
                _itoast.LongAlert("重置PIN码:未找到证书用户");
            }
            else
            {
                var setUser = await _icertSdkServ.SetUser(_cuNtt.CertUserID);
                // If selecting the user fails, no toast appears and the page stays open.
                if (setUser.Result)
                {
                    OptResult optRet = await _icertSdkServ.ResetUserPin(_cuNtt.AdminPin, newPin);
                    _itoast.LongAlert("重置PIN码:" + optRet.Message);

                    //发送MessageApi
                    BidOpenService boServ = new BidOpenService();
                    MessageInput msgInput = new MessageInput();
                    msgInput.UserGuid = _lgNtt.AppUserKey;
                    // The message is sent whether or not the reset succeeded; only its text
                    // differs.
                    msgInput.Text = optRet.Result ? "重置PIN码成功" : "重置PIN码失败";
                    msgInput.MessageTitle = "重置PIN码结果";
                    msgInput.MessageType = (int)MessageType.用户消息;
                    await boServ.SendUserMessage(msgInput);

                    await Navigation.PopAsync();
                }
            }
        }
    }
}
