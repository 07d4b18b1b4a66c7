/*
 * Decrypts a bid-file payload with a certificate the user picks, then hands the outcome back to
 * the calling page. Input comes as a dictionary, either from the second constructor or from
 * BindingContext, with the keys "_decryptData" and "_decrptEntity". Choosing a certificate sets
 * the certificate service's user and opens the PIN panel. Finishing the PIN runs DecryptP7, sends
 * a user message, passes the serialized result to the callback and closes the page. OnAppearing
 * must have filled _decDic before PinInputFinish indexes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Services;
using QuataNo.CommonUtils;
using QuataNo.Models.Entity;
using QuataNo.Models;
using QuataNo.Views.BidOpen;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.HttpModel;
using Newtonsoft.Json;

namespace QuataNo.Views.NewApp
{
    /// <summary>
    /// 投标文件解密
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DecryptPage : ContentPage
    {
        /// <summary>
        /// Shared by both handlers: SetUser runs on selection, and DecryptP7 later receives no user
        /// id.
        /// </summary>
        readonly ICertService _icertServ = DependencyService.Get<ICertService>();
        private string _decryptData;
        private string _decrptEntity;
        private Dictionary<string, string> _decDic;
        /// <summary>
        /// Starts as an empty model, so ProjectName can still be read when the dictionary lacks the
        /// entity key.
        /// </summary>
        private BidOpenDecrptModel _model = new BidOpenDecrptModel();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private LoginEntity _lgNtt;
        private CertUserEntity _cuNtt;
        private List<CertUserEntity> _cuNttList;
        private NewDecryptPage.ReceiveCallBackEventHandler _dataCallBackEvent;
        public DecryptPage()
        {
            InitializeComponent();
            _lgNtt = App.Instance.LoginNtt;
            _cuNtt = new CertUserEntity();
            // With no login entity, the login page is pushed, because _lgNtt.AppUserKey is read
            // after decryption.
            if (_lgNtt == null)
            { Navigation.PushAsync(new LoginSMSPage(1)); }
        }

        public DecryptPage(Dictionary<string, string> decDic, NewDecryptPage.ReceiveCallBackEventHandler dataCallBackEvent)
        {
            InitializeComponent();
            _decDic = decDic;
            _dataCallBackEvent = dataCallBackEvent;
            _lgNtt = App.Instance.LoginNtt;
            _cuNtt = new CertUserEntity();
            if (_lgNtt == null)
            { Navigation.PushAsync(new LoginSMSPage(1)); }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // With the parameterless constructor, the dictionary must come from BindingContext,
            // and the cast throws for any other type.
            if (_decDic == null) { _decDic = (Dictionary<string, string>)this.BindingContext; }
            // Both keys must be present, or _model keeps its empty default.
            if (_decDic.TryGetValue("_decryptData", out string decryptData) && _decDic.TryGetValue("_decrptEntity", out string decrptEntity))
            {
                _decryptData = decryptData;
                _decrptEntity = decrptEntity;
                _model = JsonConvert.DeserializeObject<BidOpenDecrptModel>(_decrptEntity);
            }
            _cuNttList = App.Instance.CertUserNtts;
            CertInfoCollection.ItemsSource = _cuNttList;
            _itoast.LongAlert("请选择证书信息进行解密");
        }

        private async void CertInfoCollection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first selected item is used.
            _cuNtt = e.CurrentSelection.FirstOrDefault() as CertUserEntity;
            var setUserResult = await _icertServ.SetUser(_cuNtt.CertUserID);
            // The PIN panel opens only when SetUser succeeds and the chosen user has a certificate
            // on the device; otherwise a toast is shown and the page closes.
            if (setUserResult.Result && _icertServ.CheckUserHasCert(_cuNtt.CertUserID) == true)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    pinLayout.Show(pinLabel.X, pinLabel.Y);
                });
            }
            else
            {
                DependencyService.Get<IToast>().LongAlert("手机未检测到证书无法申请解密");
                await Navigation.PopAsync();
            }
        }

        private async void PinInputFinish(object sender, EventArgs e)
        {
            // pinLayout raises this event with the entered PIN as the sender.
            var pin = sender as string;
            Device.BeginInvokeOnMainThread(() =>
            {
                pinLayout.IsOpen = false;
            });
            // The indexer throws if "_decryptData" is absent.
            var result = await _icertServ.DecryptP7(_decDic["_decryptData"], pin);
            var _bidService = new BidOpenService();
            var decryptData = string.Empty;
            var sucContent = string.Empty;
            // A false Result or empty Data both count as failure; the error text becomes the
            // notification suffix.
            if (!result.Result || string.IsNullOrEmpty(result.Data))
            {
                DependencyService.Get<IToast>().LongAlert(result.Message.GetErrorMsg());
                sucContent = result.Message.GetErrorMsg();
            }
            else
            {
                decryptData = result.Data;
                sucContent = "解密成功";
            }
            //消息通知
            await _bidService.SendUserMessage(new MessageInput()
            {
                UserGuid = _lgNtt.AppUserKey,
                Text = _model.ProjectName + sucContent,
                MessageTitle = "解密投标文件",
                MessageType = (int)MessageType.证书消息
            });

            if (_dataCallBackEvent != null)
            {
                // The full result is serialized, failures included, so the receiver decides what
                // to do with it.
                _dataCallBackEvent(_decDic["_decrptEntity"], JsonConvert.SerializeObject(result));
            }
            // The page closes after both success and failure.
            await Navigation.PopAsync();
        }

        private void pinLayout_Closed(object sender, EventArgs e)
        {

        }
    }
}
