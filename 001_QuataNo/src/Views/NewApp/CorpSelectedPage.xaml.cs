/*
 * Lists the user's companies and switches which one is selected, then rebinds the login identity
 * to the new company's certificate. OnAppearing reads the company list from the shared login
 * entity's JSON, flags the current company and shows the list newest first. Tapping another
 * company asks for confirmation, then stores it on the login entity. It then narrows the app's
 * certificate users to that company and clears DogId and UserGuid so BindGGZYUser always requests
 * them again. The tap handler relies on _lgNtt and appCorps having been set by OnAppearing.
 */
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Syncfusion.XForms.Buttons;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CorpSelectedPage : ContentPage
    {

        readonly UserInfoService uiServ = new UserInfoService();
        readonly LoginService _loginSer = new LoginService();
        /// <summary>
        /// Taken from App.Instance in OnAppearing and edited in place by BindGGZYUser and the tap
        /// handler before saving.
        /// </summary>
        LoginEntity _lgNtt;
        CertUserEntity _cuNtt;
        List<AppCorpEntity> appCorps;
        AppCorpEntity currAppCorp = null;

        public CorpSelectedPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _lgNtt = App.Instance.LoginNtt;
            currAppCorp = App.Instance.AppCorpNtt;
            // A null UserCorps becomes an empty string, which Newtonsoft deserializes to null, so
            // the list falls back to empty.
            appCorps = JsonConvert.DeserializeObject<List<AppCorpEntity>>(_lgNtt.UserCorps ?? "") ?? new List<AppCorpEntity>();
            // The current company is matched by name only; if none matches, no item is flagged.
            AppCorpEntity currItem = appCorps.Where(a => a.CorpName == currAppCorp.CorpName).FirstOrDefault();
            if (currItem != null) currItem.IsSelected = true;
            //显示数据，降序
            corpListView.ItemsSource = appCorps.OrderByDescending(a => a.LastUpdateTime);
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            (sender as SfButton).IsEnabled = false;
            await Navigation.PopAsync();
        }

        private void ShowItoasMsg(string title, string msg)
        {
            // The toast is posted to the main thread, so it can be shown from any thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                DependencyService.Get<IToast>().LongAlert(title + ":" + msg);
            });
        }

        /// <summary>
        /// 绑定过户业务部门的身份证与证书的信息
        /// </summary>
        /// <param name="certUserID">用户ID</param>
        private void BindGGZYUser(string certUserID)
        {
            if ((string.IsNullOrEmpty(_lgNtt.UserGuid) && _cuNtt != null) || string.IsNullOrEmpty(_lgNtt.DogId))//当统一身份证ID为空并且证书对象不为空时，或加密锁ID为空时，需绑定。
            {
                // The certificate user ID is sent as both the key and the account.
                ApiRsltModel rslt = new LoginHttpService().GGZYUserEntity(new { AppUserKey = certUserID, UserAccount = certUserID });
                if (rslt.Result)
                {
                    //登录 ggzy 人员信息。
                    try
                    {
                        // Any exception while parsing the response leaves UserGuid and DogId as
                        // they were.
                        List<LoginEntity> lgNtts = JsonConvert.DeserializeObject<List<LoginEntity>>(rslt?.Data.ToString());
                        if (lgNtts?.Count > 0)
                        {
                            LoginEntity lgNtt = lgNtts.FirstOrDefault();
                            // Both the app-wide login entity and the page's copy are updated
                            // before the page's copy is saved.
                            App.Instance.LoginNtt.UserGuid = lgNtt.UserGuid;
                            App.Instance.LoginNtt.DogId = lgNtt.DogId;
                            _lgNtt.UserGuid = lgNtt.UserGuid;
                            _lgNtt.DogId = lgNtt.DogId;
                            //保存 登录对象 
                            _loginSer.Save(_lgNtt);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }


        /// <summary>
        /// 查看证书
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void OnCheckCertButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MobileCA.CertListPage());
        }

        async void corpListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            AppCorpEntity oldItem = appCorps.Where(a => a.IsSelected == true).FirstOrDefault();
            AppCorpEntity corp = e.ItemData as AppCorpEntity;
            // Tapping the company that is already selected does nothing and shows no prompt.
            if (corp.CorpName == oldItem.CorpName) return;
            var rest = await DisplayAlert("提示", "选择主要企业后默认使用其证书进行授权操作，请勿对一个业务项目进行企业切换。", "确定", "取消");
            if (!rest) return;
            oldItem.IsSelected = false;
            corp.IsSelected = true;
            //选择企业并保存企业对象。
            _lgNtt.CorpEntity = JsonConvert.SerializeObject(corp);
            //选择证书
            List<CertUserEntity> certUsers = await uiServ.GetCertUserListAsync();
            // Only certificate users whose UserGuid equals the company's are kept, and the current
            // one is then read back from App.Instance.
            App.Instance.CertUserNtts = certUsers.Where(x => x.UserGuid == corp.UserGuid).ToList();
            _cuNtt = App.Instance.CertUserNtt;
            // Clearing both fields makes the bind condition true, so a rebind is always requested
            // after a switch.
            _lgNtt.DogId = string.Empty;
            _lgNtt.UserGuid = string.Empty;
            //BindGGZYUser来保存登录身份
            BindGGZYUser(_cuNtt?.CertUserID);
            // The chosen company is saved even when binding returned nothing.
            _loginSer.Save(_lgNtt);
            ShowItoasMsg("公司已切换为", corp.CorpName);

        }
    }
}
