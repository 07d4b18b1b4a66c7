/*
 * Shows a face liveness check result: a success or failure image, the returned best face photo,
 * and the description only on failure.
 */
using System;
using TencentCloud.Faceid.V20180301.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.UserAuth
{
    /// <summary>
    /// 实名认证成功页面
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserAuthSuccessPage : ContentPage
    {
        public UserAuthSuccessPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor first so the XAML controls exist before their
        /// values are set here.
        /// </summary>
        public UserAuthSuccessPage(LivenessRecognitionResponse resp):this()
        {
            

            //人脸核身结果，成功时为Success，否则为错误描述，详情参考文档末尾错误码列表。
            Img.Source = resp.Result== "Success" ? "success.png" : "fail.png";

            flabel.IsVisible = resp.Result != "Success";

            flabel.Text = resp?.Description??"";

            //最佳人脸照，Base64编码，JPEG格式。
            headImg.Source = ImageSource.FromStream(() => new System.IO.MemoryStream(Convert.FromBase64String(resp?.BestFrameBase64)));
        }

        private async void Btn_Clicked(object sender, EventArgs e)
        {
            // Pops every page above the navigation stack's root in one step.
            await Navigation.PopToRootAsync();
        }
    }
}
