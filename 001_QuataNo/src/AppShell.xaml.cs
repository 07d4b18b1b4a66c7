/*
 * Sets up the app's Shell and its "LoginPage" route. The static constructor registers that route
 * once per app run, before any instance exists. The route's factory builds a fresh LoginPage each
 * time the route resolves.
 */
using QuataNo.ViewModels;
using QuataNo.Views;
using QuataNo.Views.MobileCA;
using QuataNo.Views.NewApp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        bool _isLogin;
        /// <summary>
        /// Static, so the route is registered once however many AppShell instances are created.
        /// </summary>
        static AppShell()
        {
            Routing.RegisterRoute("LoginPage", new LoginPageRoute());
        }
        public AppShell()
        {
            InitializeComponent();
        }
        public AppShell(bool isLogin)
        {
            _isLogin = isLogin;
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
        }

        // LoginPage 没有无参构造函数，路由由此创建
        class LoginPageRoute : RouteFactory
        {
            public override Element GetOrCreate() => new LoginPage();
        }
    }
}
