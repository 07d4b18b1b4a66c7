/*
 * Shows a startup page that, on non-iOS devices, checks connectivity and compares the installed
 * version code with the server's latest, opening an update popup or an error page. It then loads
 * the stored login state into the app instance and replaces the main page. The version check must
 * finish before routing because it sets the update flag that routing reads.
 */
using System;
using System.Threading.Tasks;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Models.UpdateManage;
using QuataNo.Services;
using QuataNo.Services.JudgeNetWork;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TutorialPage : ContentPage
    {

        private readonly LoginService _loginServ = new LoginService();
        private LoginEntity _lgNtt = new LoginEntity();
        private readonly IJudgeNetWorkService _ijudge = DependencyService.Get<IJudgeNetWorkService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private int timeCount = 3;
        System.Timers.Timer timer;
        bool _isLogin;
        bool _isUpdate;
        OptRslt _optRslt;
        readonly BidOpenService service = new BidOpenService();

        public TutorialPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // On iOS both checks are skipped, so _isUpdate stays false and routing depends only on
            // login state.
            if (Device.RuntimePlatform != "iOS")
            {
                //判断网络是否正常
                if (_ijudge.IsMobileConnected() || _ijudge.IsNetWorkConnected() || _ijudge.IsWifiConnected())
                {
                    await OnCheckVersion();
                }
                else
                {
                    await Navigation.PushModalAsync(new ErrorPage());
                }
            }
           
            // Order matters: GoHomePage reads _isLogin, which GetAppUserInfo sets.
            GetAppUserInfo();
            GoHomePage();

        }


        //获取当前APP登录人的信息.
        private void GetAppUserInfo()
        {
            _isLogin = _loginServ.GetIsLogin(out var op);
            _optRslt = op;

            App.Instance.IsLogin = _isLogin;
            // If ResultValue is not a LoginEntity, the as cast stores null even when logged in.
            App.Instance.LoginNtt = _isLogin ? _optRslt.ResultValue as LoginEntity : null;
        }
        private void GoHomePage()
        {
            // A logged-in user facing an update is logged out and sent to the SMS login page.
            if (_isLogin && _isUpdate)
            {
                _loginServ.LoginOut();
                App.Instance.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
            else if (_isLogin && !_isUpdate)
            {
                App.Instance.MainPage = new AppShell();
            }
            else if (!_isLogin)
            {
                App.Instance.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
        }
        private void OnCurrentChange(object sender, EventArgs args)
        {
            arrowLeft.IsVisible = carouseView.Position != 0;
            // The right arrow hides only at position 2; the left arrow hides only at position 0.
            arrowRight.IsVisible = !(carouseView.Position == 2);
        }

        private async Task OnCheckVersion()
        {
            var s = await service.GetLastVersion();
            var ss = JsonConvert.DeserializeObject<ApplicationVersion>(s.data.ToString());
            int version = DependencyService.Get<IVersionManager>().GetVersion();
            int newVersion = ss.VersionCode;
            // Only a strictly higher server code flags an update: installed 5 against server 6
            // does, 6 against 6 does not.
            if (version < newVersion)
            {
                _isUpdate = true;
               await PopupNavigation.Instance.PushAsync(new UpdateManagePage(ss));
            }
        }
    }
}
