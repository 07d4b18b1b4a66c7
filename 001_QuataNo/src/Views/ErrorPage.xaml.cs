using System;
using QuataNo.Services;
using QuataNo.Services.JudgeNetWork;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorPage : ContentPage
    {
        readonly IJudgeNetWorkService _ijudge =
          DependencyService.Get<IJudgeNetWorkService>();// 判断网络状态接口

        readonly IToast _itoast =
        DependencyService.Get<IToast>();//弹窗调用
        public ErrorPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the not-connected toast each time the page appears, so the user learns why they
        /// landed here before pressing anything.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _itoast.LongAlert("网络未连接 请检查网络连接");


        }
        /// <summary>
        /// Re-checks connectivity on each tap, and the page closes when any one of the three checks
        /// reports a connection.
        /// </summary>
        private async void RefrashBtn_Clicked(System.Object sender, System.EventArgs e)
        {
            if (_ijudge.IsMobileConnected() || _ijudge.IsNetWorkConnected() || _ijudge.IsWifiConnected())
            {               
                // Closing relies on this page being shown modally, since PopModalAsync removes the
                // top modal page.
                await Navigation.PopModalAsync();
            }
            else
            {
                // Nothing is connected, so the page stays open and repeats the same toast.
                _itoast.LongAlert("网络未连接 请检查网络连接");
            }
        }
    }
}
