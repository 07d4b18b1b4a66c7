/*
 * Collects a name and ID card number and checks them in order: both filled in, valid ID format,
 * and matching the logged-in user's ID. Only then does it open the video step with both values;
 * any failed check shows a long toast and stays on this page.
 */
using System;
using QuataNo.CommonUtils;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.UserAuth
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserAuthInfoPage : ContentPage
    {
        public UserAuthInfoPage()
        {
            InitializeComponent();
        }

        private async void NextBtn_Clicked(object sender, EventArgs e)
        {
            var name = nameEntry.Text;
            var idCard = idcardEntry.Text;

            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(idCard))
            {
                DependencyService.Get<IToast>().LongAlert("请输入有效信息");
                return;
            }

            if (!Utils.CheckChinaIDCardNumberFormat(idCard))
            {
                DependencyService.Get<IToast>().LongAlert("请输入有效身份证");
                return;
            }

            // String != is an exact ordinal comparison, so any difference in letter case or
            // spacing from the stored IDCard rejects the input.
            if (idCard != App.Instance.LoginNtt.IDCard)
            {
                DependencyService.Get<IToast>().LongAlert("身份证与登录用户不一致");
                return;
            }

            await this.Navigation.PushAsync(new UserAuthVideoPage(name, idCard));
        }
    }
}
