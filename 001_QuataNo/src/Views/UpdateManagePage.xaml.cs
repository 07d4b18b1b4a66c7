/*
 * Shows a popup for an ApplicationVersion that starts a download through the platform
 * IVersionManager when the button is clicked. Download progress flows back through
 * UpdateProgressEvent into the progress bar. Closing the popup shuts the app when NeedUpdate is 1.
 */
using QuataNo.Models.UpdateManage;
using QuataNo.Services;
using Rg.Plugins.Popup.Pages;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ProgressBar;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateManagePage : PopupPage
    {
        /// <summary>
        /// 进度回调
        /// </summary>
        /// <param name="percent"></param>
        public delegate void UpdateProgressEventHandler(double percent);
        private ApplicationVersion _versionEntity;
        public UpdateManagePage(ApplicationVersion versionEntity)
        {
            InitializeComponent();
            _versionEntity = versionEntity;
            // Binding to the same entity lets the XAML read its fields directly.
            BindingContext = _versionEntity;
        }
        private void BtnUpdate_Clicked(object sender, EventArgs e)
        {
            // Hiding the button blocks a second click from starting another download.
            BtnUpdate.IsVisible = false;
            progress.IsVisible = true;
            DependencyService.Get<IToast>().LongAlert("新版本正在下载中......");
            DependencyService.Get<IVersionManager>().Update(_versionEntity.DowloadUrl, new UpdateProgressEventHandler(UpdateProgressEvent));
        }
        /// <summary>
        /// 消失事件
        /// </summary>
        protected override void OnDisappearing()
        {
            var version = DependencyService.Get<IVersionManager>();
            // Any other value only dismisses the popup and leaves the app running.
            if (_versionEntity.NeedUpdate == 1)//强更-关闭app
            {               
                version.CloseApp();
            }
        }

        public void UpdateProgressEvent(double percent)
        {
            // The callback may run off the UI thread, so the bar is set on the main thread; a
            // percent of 0.42 shows as 42.
            Device.BeginInvokeOnMainThread(() => { progress.Progress = percent*100; });
        }
    }
}
