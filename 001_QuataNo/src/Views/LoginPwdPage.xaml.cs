/*
 * Changes the login password. The page binds a LoginPwdModel, and on submit AppLoginPwd runs a
 * chain of steps: it validates the entered passwords, loads the stored login to check the old
 * password, posts the change to the server, parses the JSON reply and saves the new password
 * locally. A user message reporting success or failure is then sent through BidOpenService. Only
 * after a successful chain does the page log out and return to the SMS login page. _lgNtt carries
 * the stored login from AppLoginPwd to the message step.
 */
using System;
using Xamarin.Forms;

using QuataNo.Models.Entity;
using QuataNo.Models.Model;
using QuataNo.Models;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Syncfusion.XForms.Buttons;
using QuataNo.Models.BidOpenModel;

namespace QuataNo.Views
{
    public partial class LoginPwdPage : ContentPage
    {

        /// <summary>
        /// Set by AppLoginPwd only after the stored login loads. It is still unset if local
        /// validation fails first, which is why the message step reads it with ?.
        /// </summary>
        LoginEntity _lgNtt;
        public LoginPwdPage()
        {
            InitializeComponent();

            this.BindingContext = new QuataNo.Models.Model.LoginPwdModel();
        }

        protected async void OnBackButtonClicked(object sender, System.EventArgs e)
        {
            await Navigation.PopAsync();
        }


        /// <summary>
        /// 提交修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnSubmit_Clicked(object sender, System.EventArgs e)
        {
            SfButton btn = (SfButton)sender;
            // Disabled to block repeat submits while the chain runs, and re-enabled on both the
            // normal path and the exception path.
            btn.IsEnabled = false;
            LoginPwdModel model = (LoginPwdModel)this.BindingContext;
            DependencyService.Get<IToast>().LongAlert("登录用户为" + model.Phone);
            try
            {
                //1、再次判断输入的合法性
                var rs = await AppLoginPwd(model);
                btn.IsEnabled = true;

                DependencyService.Get<IToast>().LongAlert(rs.ResultMessage);

                BidOpenService bidOpenServ = new BidOpenService();
                // Sent whether or not the change succeeded, with its text chosen by rs.Result.
                await bidOpenServ.SendUserMessage(new MessageInput() { UserGuid = _lgNtt?.AppUserKey, Text = rs.Result ? $"修改登陆密码成功" : $"修改登陆密码失败",
                    MessageTitle = "修改登陆密码", MessageType = (int)MessageType.用户消息 });
                if (!rs.Result)
                {
                    return;
                }

                LoginOut();
            }
            catch (Exception)
            {
                // Any exception in the chain, including one from the message send, ends here with
                // a generic toast and leaves the user logged in.
                btn.IsEnabled = true;
                DependencyService.Get<IToast>().LongAlert("设置密码出现异常");
                return;
            }
        }

        private void LoginOut()
        {
            var rs = new LoginService().LoginOut();

            if (!rs.Result)
            {
                DependencyService.Get<IToast>().LongAlert(rs.ResultMessage);
            }
            else
            {
                // A new NavigationPage root discards this page's navigation stack. If logout
                // fails, the user stays on this page and sees the toast instead.
                Application.Current.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
        }

        /// <summary>
        /// 设置密码发送
        /// </summary>
        private async Task<OptRslt> AppLoginPwd(LoginPwdModel model)
        {
            // Each step returns its own failing OptRslt unchanged, so the caller shows the first
            // failure's message.
            OptRslt rslt = LoginPwdCheck(model);

            if (!rslt.Result)
            {
                return rslt;
            }
            rslt = new LoginService().GetLogin();
            if (!rslt.Result)
            {
                return rslt;
            }
            _lgNtt = rslt.ResultValue as LoginEntity;
            // Phone and account are overwritten with the stored login's values before the model is
            // posted.
            model.Phone = _lgNtt.Phone;
            model.UserName = _lgNtt.Account;
            model.UserPwd = model.UserPwd;
            // A null entry counts as empty, and the trimmed entry is compared with the stored
            // password as stored.
            if ((model.UserPwdOld ?? string.Empty).Trim() != _lgNtt.Password)
            {
                rslt.ResultMessage = "请输入正确的旧密码";
                rslt.Result = false;
                return rslt;
            }
            rslt = await new LoginHttpService().LoginPwdPostApi(model);
            if (!rslt.Result)
            {
                return rslt;
            }
            rslt = LoginResultParse(rslt.ResultValue.ToString());
            if (!rslt.Result)
            {
                return rslt;
            }
            // The local password is updated only after the server reports success, so a rejection
            // leaves the stored one as it was.
            rslt = new LoginService().LoginEditPwd(model);
            return rslt;
        }

        /// <summary>
        /// 模型数据预检查
        /// </summary>
        /// <param name="model">模型</param>
        /// <returns></returns>
        private QuataNo.Models.HttpModel.OptRslt LoginPwdCheck(LoginPwdModel model)
        {
            QuataNo.Models.HttpModel.OptRslt rslt = new QuataNo.Models.HttpModel.OptRslt();
            if (string.IsNullOrEmpty(model.UserPwd))
            {
                rslt.ResultMessage = "请输入密码";
                return rslt;
            }
            if (string.IsNullOrEmpty(model.UserPwdAgain))
            {
                rslt.ResultMessage = "请输入确认密码";
                return rslt;
            }
            // Trimmed values are compared, so "abc " matches "abc", while CheckValidPwd is given
            // the untrimmed UserPwd.
            if (model.UserPwd.Trim() != model.UserPwdAgain.Trim())
            {
                rslt.ResultMessage = "两次输入的密码不一致";
                return rslt;
            }
            if (!CommonUtils.Utils.CheckValidPwd(model.UserPwd))
            {
                rslt.ResultMessage = "密码格式不正确";
                return rslt;
            }
            rslt.Result = true;
            return rslt;
        }

        /// <summary>
        /// 获取服务返回结果并转换
        /// </summary>
        /// <param name="resultData">服务返回的结果</param>
        /// <returns></returns>
        public OptRslt LoginResultParse(string resultData)
        {
            OptRslt rslt = new OptRslt();
            if (string.IsNullOrEmpty(resultData))
            {
                rslt.ResultMessage = "操作失败，服务返回空值";
                return rslt;
            }
            // Malformed JSON makes DeserializeObject throw, which reaches the catch in
            // BtnSubmit_Clicked. A body of "null" yields null and is handled just below.
            ApiRsltModel model = JsonConvert.DeserializeObject<ApiRsltModel>(resultData.Trim());
            if (model == null)
            {
                rslt.ResultMessage = "操作失败，无法解析服务返回值";
                return rslt;
            }
            // The server's result flag, message and data are copied through as they are.
            rslt.Result = model.Result;
            rslt.ResultMessage = model.Msg;
            rslt.ResultValue = model.Data;//json 数据
            return rslt;
        }
    }
}
