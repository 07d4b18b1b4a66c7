using QuataNo.ViewModels;
using QuataNo.ViewModels.NewApp;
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
        public AppShell()
        {
            InitializeComponent();
        }
        public AppShell(bool isLogin)
        {
            // Set before InitializeComponent so the flag is already in place while the XAML is
            // loaded.
            _isLogin = isLogin;
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
