/*
 * Shows the settings page, where the user can log out, go back, or open the PIN recovery, password
 * change and about pages. Logging out first asks for confirmation and then calls the login
 * service. On failure it shows the service message as a toast; on success it restarts navigation
 * at the SMS login page. The _isOnCl flag is set again each time the page appears, so PIN recovery
 * is pushed once per appearance.
 */
using QuataNo.Models.HttpModel;
using QuataNo.Models.Entity;


using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewSettingPage : ContentPage
    {
        private LoginEntity _lgNtt;
        private bool _isOnCl;
        public NewSettingPage()
        {
            InitializeComponent();
            _lgNtt = App.Instance.LoginNtt;
        }
        protected override void OnAppearing()
        {
            // Set again here, so coming back from FindPinPage makes the PIN button work again.
            _isOnCl = true;
        }
        //退出登录
        async void OnLogOutBtnClicked(object sender,System.EventArgs e)
        {
            var r =  await DisplayAlert("", "您确认要退出吗?", "确认", "取消");
            if (r)
            {
                OptRslt opt = new LoginService().LoginOut();
                if (!opt.Result)
                {
                    DependencyService.Get<IToast>().LongAlert(opt.ResultMessage);
                    return;
                }
                // Replacing MainPage drops the whole navigation stack, so Back cannot return to
                // settings after logout.
                Application.Current.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
        }
        //后退
        async void OnBackButtonClicked(object sender,System.EventArgs e)
        {
           await Navigation.PopAsync();
        }
        //找回PIN码
        async void OnFindPinClicked(object sender,System.EventArgs e)
        {
            if(_isOnCl)
            {
                // Cleared before the await, so a second tap during the push is ignored and does
                // not open another FindPinPage.
                _isOnCl =! _isOnCl;
                await Navigation.PushAsync(new FindPinPage());
            }
        }
        //改变密码
        async void OnChangePwdBtnClicked(object sender,System.EventArgs e)
        {
            await Navigation.PushAsync(new LoginPwdPage());
        }
        //登录手机号
        void changePhoneBtn_Clicked(object sender,System.EventArgs e)
        {
        }

        void newMessageNotifi_Clicked(object sender,System.EventArgs e)
        {
            
        }

        void changeIDBtn_Clicked(object sender,System.EventArgs e)
        {
        }
        //关于平台
        async void aboutAppBtn_Clicked(object sender,System.EventArgs e)
        {
            await Navigation.PushAsync(new AboutAppPage());
        }
    }
}
