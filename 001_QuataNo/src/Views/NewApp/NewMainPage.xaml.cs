/*
 * Runs the app's home page: it shows the logged-in user and company, loads that company's
 * certificate users, keeps two message sockets open, and sends each menu button to its page. A QR
 * scan starts in QrCodeBtn_Clicked and goes to ScanService. ScanService calls back QRHandlerAction
 * with the parsed code, which is stored in _qrNtt, and then the PIN popup opens. PinInputFinish
 * then reads _qrNtt and the entered PIN and runs the action for that code type through the
 * certificate SDK and server calls. Every path ends by closing the busy popup. EnableBtn turns the
 * four main buttons off while a page is pushed, and OnAppearing turns them back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using QuataNo.CommonUtils;
using Newtonsoft.Json;
using Syncfusion.XForms.ComboBox;
using SelectionChangedEventArgs = Syncfusion.XForms.ComboBox.SelectionChangedEventArgs;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using QuataNo.Data;
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using QuataNo.Services.Http;
using QuataNo.Services.JudgeNetWork;
using QuataNo.Services.Scan;
using QuataNo.Views.NewApp.DZBH;
using QuataNo.Views.NewApp.UserAuth;


namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewMainPage : ContentPage
    {
        private readonly LoginService _loginSer = new LoginService();
        private readonly UserInfoService uiServ = new UserInfoService();
        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();

        /// <summary>
        /// Raises QRHandlerAction and QRResultAction, which the constructor subscribes to; scans
        /// are started from QrCodeBtn_Clicked.
        /// </summary>
        private readonly ScanService _scanService = new ScanService();

        private readonly CertUserService _certUserServ = new CertUserService();
        private readonly ICertService _icertSdkServ = DependencyService.Get<ICertService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private readonly IJudgeNetWorkService _ijudge = DependencyService.Get<IJudgeNetWorkService>();
        private BaseDAO<AppEntity> _appDao = new BaseDAO<AppEntity>();
        /// <summary>
        /// Created once in GetUserInfo with the user's AppUserKey and replaced whenever a region is
        /// picked in comboBox_SelectionChanged.
        /// </summary>
        public WebSocketViewModel mainSocket;//系统消息轮训
        /// <summary>
        /// Created only when the login has a UserGuid; its messages go to NavigateHandler.
        /// </summary>
        public WebSocketViewModel kbSocket;//开标消息轮训
        /// <summary>
        /// Taken from App.Instance.LoginNtt on each appearance; most handlers read it without a
        /// null check.
        /// </summary>
        private LoginEntity _lgNtt;
        /// <summary>
        /// First certificate user of the current company, or null when the list is empty; the scan
        /// actions in PinInputFinish sign and decrypt with its CertUserID.
        /// </summary>
        private CertUserEntity _cuNtt;
        /// <summary>
        /// PIN from the last PIN popup entry; PinInputFinish passes it to every SDK call that needs
        /// one.
        /// </summary>
        private string _pin = "";
        /// <summary>
        /// Last scanned code from QRHandlerAction; PinInputFinish reads its type, data and result
        /// after the PIN is entered, so the two handlers share it.
        /// </summary>
        private QRCodeNtt _qrNtt = new QRCodeNtt();
        public NewMainPage()
        {
            InitializeComponent();
            // Popup templates are set before any scan callback can open the popups.
            popupLayout.PopupView.ContentTemplate = new DataTemplate(LoadBusyIndicatorTemplate);
            pinLayout.PopupView.HeaderTemplate = new DataTemplate(LoadPinHeaderTemplate);
            pinLayout.PopupView.ContentTemplate = new DataTemplate(LoadPinContentTemplate);

            _scanService.QRHandlerAction += QRHandlerAction;
            _scanService.QRResultAction += QRResultAction;
        }

        /// <summary>
        /// 重写父页面显示方法
        /// 显示报名、证书管理、扫码操作菜单
        /// 用户未登录的情况下，显示登录/注册菜单
        /// </summary>
        protected override async void OnAppearing()
        {
            // Buttons are turned off by each navigation handler, so they are turned back on here
            // when the user returns to this page.
            EnableBtn(true);

            // Any one of mobile, general network or Wi-Fi being connected is enough; with none,
            // the ErrorPage is shown as a modal instead.
            if (_ijudge.IsMobileConnected() || _ijudge.IsNetWorkConnected() || _ijudge.IsWifiConnected())
            {
                _lgNtt = App.Instance.LoginNtt;
                infoGrid.BindingContext = _lgNtt;//显示用户名、手机号、单位名
                // GetUserInfo is async void and is not awaited, so the next line runs with
                // whatever _cuNtt held before the certificate list is reloaded.
                GetUserInfo();//获取证书列表
                BindGGZYUser(_cuNtt?.CertUserID);//绑定公共资源交易平台用户
            }
            else
            {
                await Navigation.PushModalAsync(new ErrorPage());
            }
        }
        private async void GetUserInfo()
        {
            if (this._lgNtt != null)
            {
                // IsAuth "1" marks a real-name-verified user, so the auth button is hidden for
                // them and shown for any other value.
                AuthBtn.IsVisible = _lgNtt.IsAuth == "1" ? false : true;

                CorpNameLabel.Text = App.Instance.AppCorpNtt.CorpName;
                pinLayout.BindingContext = App.Instance.AppCorpNtt;
                try
                {
                    // Keeps only the certificate users whose UserGuid matches the current company;
                    // the filtered list is stored app-wide and its first entry becomes _cuNtt.
                    App.Instance.CertUserNtts = (await uiServ.GetCertUserListAsync()).Where(x => x.UserGuid == App.Instance.AppCorpNtt.UserGuid).ToList();
                    _cuNtt = App.Instance.CertUserNtts?.FirstOrDefault();
                }
                catch (Exception ex)
                {
                    // On failure the error is only toasted, and _cuNtt keeps its previous value.
                    _itoast.LongAlert(ex.Message);
                }
                // Sockets are created only once per page instance so repeated appearances do not
                // open new ones.
                if (mainSocket == null)
                {
                    mainSocket = new WebSocketViewModel(null, null, _lgNtt.AppUserKey,"");
                }
                if (kbSocket == null && !string.IsNullOrEmpty(_lgNtt.UserGuid))
                {
                    kbSocket = new WebSocketViewModel(_lgNtt.UserGuid,null,NavigateHandler);
                }
            }
            else
            {
                // With no login entity the whole navigation stack is replaced by the SMS login
                // page.
                Application.Current.MainPage = new NavigationPage(new LoginSMSPage(0));
            }
        }

        /// <summary>
        /// Gets socket messages for kbSocket and handles them on the main thread. Type 2 opens
        /// NewTradeInfoPage unless one is already on the stack, type 5 shows a toast titled with
        /// the current project name, and any other type opens the chat.
        /// </summary>
        private void NavigateHandler(object sender)
        {
            var msg = sender as Messages;
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (msg.MessageType == 2)
                {
                    NewTradeInfoPage.isAuchOk = false;
                    if (Application.Current.MainPage.Navigation.NavigationStack.FirstOrDefault(x => x?.GetType() == typeof(NewTradeInfoPage)) == null)
                    {
                        await Navigation.PushAsync(new NewTradeInfoPage());
                    }
                }
                if (msg.MessageType == 5)
                {
                    ShowItoasMsg(App.Instance.KBProjectEntity?.ProjectName, msg.Text);
                }
                else if (msg.MessageType != 2)
                {
                    OpenChat(msg);
                }
            });
        }
        /// <summary>
        /// First callback of a scan. If the parsed code failed, only the busy popup is closed; if
        /// it succeeded, the PIN popup opens and PinInputFinish goes on once a PIN is entered.
        /// </summary>
        private void QRHandlerAction(QRCodeNtt qrNtt)
        {
            _qrNtt = qrNtt;
            if (!_qrNtt.optResult.Result)
            {
                Device.BeginInvokeOnMainThread(() => {
                    popupLayout.IsOpen = false;
                });                
                return;
            }
            Device.BeginInvokeOnMainThread(() => {
                pinLayout.Show(pinLabel.X, pinLabel.Y);
            });
        }
        /// <summary>
        /// A true result opens the projects page; in every case the busy popup is closed
        /// afterwards.
        /// </summary>
        private async void QRResultAction(bool result)
        {
            if (result)
            {
                await Navigation.PushAsync(new MyProjectsPage(_lgNtt));
            }
            Device.BeginInvokeOnMainThread(()=> {
                popupLayout.IsOpen = false;
            });
        }
        /// <summary>
        /// The popup passes the PIN as the sender itself, not as a control, so the cast gives the
        /// string, or null for any other sender.
        /// </summary>
        private async void PinInputFinish(object sender, EventArgs e)
        {
            _pin = sender as string;
            Device.BeginInvokeOnMainThread(() => {
                pinLayout.IsOpen = false;
            });
            switch (_qrNtt.type)
            {
                // Type 1 binds a certificate order. The server binds first and returns the
                // CertUserEntity whose AdminPin the SDK needs. The SDK then binds with the new
                // PIN, and only if that works does the certificate info page open.
                case "1":
                    if (_qrNtt.optResult.Result)
                    {
                        var reqData = new HttpBaseModel<BindData>()
                        {
                            AppUserKey = _lgNtt?.AppUserKey,
                            Data = new BindData()
                            {
                                AppUserKey = _lgNtt?.AppUserKey,
                                Phone = _lgNtt?.Phone,
                                CertUserID = _qrNtt.optResult.Data,
                                APPUUID = _appDao.GetList().FirstOrDefault().AppUUID,
                                UserGuid = App.Instance.AppCorpNtt.UserGuid,
                                DeviceSn = "",
                            }
                        };
                        var cuRslt = await _cuhServ.CertUserBind(reqData);
                        if (cuRslt.Result)
                        {
                            var cuNtt = JsonConvert.DeserializeObject<CertUserEntity>(cuRslt.Data.ToString());
                            var sdkRslt = await _icertSdkServ.BindUser(_qrNtt.optResult.Data, cuNtt.AdminPin, _pin);
                            if (sdkRslt.Result)
                            {
                                await Navigation.PushAsync(new QuataNo.Views.MobileCA.CertInfoPage(_qrNtt.optResult.Data, _pin));
                            }
                            ShowItoasMsg("激活用户", _qrNtt.optResult.Message + " -- " + sdkRslt.Message);
                        }
                        else
                        {
                            ShowItoasMsg("数字证书订单绑定失败","请联系管理员");
                        }
                    }
                    else
                    {
                        ShowItoasMsg("激活用户",_qrNtt.optResult?.Message);
                    }
                    break;
                case "3":
                    // Stays false unless the encryption callback succeeds; the result message
                    // below is sent whatever the outcome, including when the scan itself failed.
                    bool yesOk = false;
                    if (_qrNtt.optResult.Result) 
                    {
                        var sUserResult = await _icertSdkServ.SetUser(_cuNtt.CertUserID);
                        // Signs the current time with the PIN to check the PIN; a failed signature
                        // is reported as a wrong PIN.
                        var otpResult = await _icertSdkServ.Msa_SignP7(DateTime.Now.ToString(), _pin);
                        var qrcode = JsonConvert.DeserializeObject<P7QRCodeNtt>(_qrNtt.qrCode);
                        if (otpResult.Result)
                        {
                            var checkResult = await _scanService.UserCheckAsync(_cuNtt.CertUserID);
                            if (checkResult.Code == 201)
                            {
                                ShowItoasMsg(checkResult?.Msg, _cuNtt.CorpName);
                            }
                            // && binds tighter than ||, so this reads (Code 200 and the returned
                            // name equals the QR username, ignoring case) or Code 201. A 201 reply
                            // therefore shows its toast above and still goes on to encrypt.
                            if (checkResult.Code == 200 && checkResult.Data.ToString().ToUpper() == qrcode.plainData.username.ToUpper() || checkResult.Code == 201)
                            {
                                var encRslt = await _scanService.EncryptCallBack(new QrspEncNtt()
                                {
                                    type = _qrNtt.dyStr,
                                    encrypttestSM2 = _qrNtt.optResult.Data,
                                    encryptSerialNum = otpResult.Data,
                                    projectId = qrcode.plainData.projectId,
                                    userguid = qrcode.plainData.username,
                                    encryptPubKey = _cuNtt.CertUserID,
                                });
                                yesOk = encRslt.Result;
                                ShowItoasMsg("扫码加密结果", encRslt?.Msg);
                            }
                            else
                            {
                                ShowItoasMsg("扫码加密结果", "您使用的CA不属于该公司，无法加密");
                            }
                        }
                        else
                        {
                            ShowItoasMsg("扫码加密结果", "加密失败。PIN码输入错误，请检查PIN码");
                        }
                    }
                    else
                    {
                        ShowItoasMsg("扫码加密结果", _qrNtt.optResult?.Message);
                    }
                    var bidOpenServ = new BidOpenService();
                    await bidOpenServ.SendUserMessage(new MessageInput() { 
                        UserGuid = _lgNtt.AppUserKey, 
                        Text = yesOk ? "加密投标文件成功" : "加密投标文件失败", 
                        MessageTitle = "加密投标文件结果",  
                        MessageType = (int)MessageType.证书消息 
                    });
                    break;
                case "7":
                    if (_qrNtt.optResult.Result) 
                    {
                        var sUserResult = await _icertSdkServ.SetUser(_cuNtt.CertUserID);
                        var qrcode = JsonConvert.DeserializeObject<P7QRCodeNtt>(_qrNtt.qrCode);
                        // Decrypts the payload carried inside the QR JSON with the selected
                        // certificate user and the PIN; the plaintext is sent back with the scan's
                        // uuid, user and project.
                        var decRslt = await _icertSdkServ.DecryptP7(qrcode.plainData.data,_pin);
                        if (decRslt.Result)
                        {
                            var res = await _scanService.DecryptCallBack(new QrspDecNtt()
                            {
                                uuid = _qrNtt.dyStr,
                                decryptStr = decRslt.Data,
                                userGuid = _qrNtt.userId,
                                projectId = qrcode.plainData.projectId
                            });
                            ShowItoasMsg("扫码解密", decRslt.Message);
                        }
                        else
                        {
                            ShowItoasMsg("扫码解密", "失败。PIN码输入错误，请检查PIN码");
                        }
                    }
                    else
                    {
                        ShowItoasMsg("扫码解密", _qrNtt.optResult?.Message);
                    }
                    break;
                // Login types 0 and 9 need no SDK step here; only the scan result message is
                // shown.
                case "0":
                case "9":
                    ShowItoasMsg("扫码登录", _qrNtt.optResult.Message);
                    break;
                case "6":
                    // Type 6 runs QR identity recognition only when selecting the certificate user
                    // works; otherwise the scan's earlier result stays, and a null message falls
                    // back to the login-failed text.
                    var suResult = await _icertSdkServ.SetUser(_cuNtt.CertUserID);
                    if (suResult.Result)
                    {
                        _qrNtt.optResult = await _icertSdkServ.QrCodeRecognizeID(_qrNtt.qrCode, _pin);                        
                    }
                    ShowItoasMsg(suResult.Message,_qrNtt.optResult.Message ?? "登陆失败");
                    break;
                case "8":
                    if (_qrNtt.optResult.Result) 
                    {
                        var sUserResult = await _icertSdkServ.SetUser(_cuNtt.CertUserID);
                        // The QR text is Base64; it is decoded with the platform default encoding,
                        // and the decoded text is what gets signed.
                        string sourceData = Encoding.Default.GetString(Convert.FromBase64String(_qrNtt.qrCode));
                        var otpResult = await _icertSdkServ.Msa_SignP7(sourceData, _pin,false);
                        // Parses the stored certificate list JSON of the current certificate user;
                        // the first entry's Base64Buffer is sent with the signature.
                        var jaRslt = JsonConvert.DeserializeObject<List<QRCertBean>>(_certUserServ.GetCertInfoList(_cuNtt.CertUserID).FirstOrDefault().QRCertBeanListStr);

                        BindGGZYUser(_cuNtt?.CertUserID);
                        if (otpResult.Result)
                        {
                            var serverRslt = await _scanService.InsertScanSign(new 
                            { 
                                docGuid = _qrNtt.userId, 
                                signatureValue = otpResult.Data,
                                base64Buffer = jaRslt[0].Base64Buffer,
                                userInfo = _lgNtt.UserGuid,
                                certUserId = _cuNtt.CertUserID,
                                SourceData = _qrNtt.qrCode,
                            });
                            ShowItoasMsg("扫码签章",serverRslt?.Msg);
                        }
                        else
                        {
                            ShowItoasMsg("扫码签章",  "失败。PIN码输入错误，请检查PIN码");
                        }
                    }
                    else
                    {
                        ShowItoasMsg("扫码签章",  _qrNtt.optResult?.Message);
                    }
                    break;
            }
            // Runs after every type, including ones with no case, so the busy popup never stays
            // open.
            Device.BeginInvokeOnMainThread(() => {
                popupLayout.IsOpen = false;
            });
        }
        /// <summary>
        /// 造价编制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ZaojiaBtn_Clicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            // Buttons stay off until OnAppearing runs again on return.
            await Navigation.PushAsync(new MyProjectsPage(_lgNtt));
        }
        private async void KbBtn_Clicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            // Refreshes the UserGuid and DogId binding before the trade page, which needs them.
            BindGGZYUser(_cuNtt?.CertUserID);            
            await Navigation.PushAsync(new NewTradeInfoPage());
        }
        private async void BhBtn_Clicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            await Navigation.PushAsync(new DZBHPage());
        }
        /// <summary>
        /// 扫码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void QrCodeBtn_Clicked(object sender, EventArgs e)
        {
            // Buttons are turned off first; every early exit below turns them back on.
            EnableBtn(false);
            //先进行实名认证
            if (_lgNtt.IsAuth != "1") {
                _itoast.ShortAlert("请先进行实名认证");
                EnableBtn(true);
                return;
            }
            // iOS scans through the platform scanning service and turns the buttons back on before
            // scanning. Other platforms push a ZXing page whose callback opens the busy popup.
            if (Device.RuntimePlatform == "iOS")
            {
                EnableBtn(true);
                string result = await DependencyService.Get<IQrCodeScanningService>().ScanAsync();
                if (!string.IsNullOrEmpty(result))
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Not awaited; ScanService reports back through QRHandlerAction and
                        // QRResultAction.
                        _scanService.ScanShortQrCodeAsync(_lgNtt, _cuNtt, result);
                    });
                }
            }
            else
            {
                var overlay = new ZXingScanOverlay(new ZXingScanOverlayOptions
                {
                    ScanColor = Color.White,
                    ShowFlash = true//打开闪光灯
                });
                //构建扫描页面并设置扫描成功后的回调方法
                ZXingCustomScanPage scanPage = new ZXingCustomScanPage(overlay);
                // The callback may run off the UI thread, so the scan handling and the popup are
                // marshalled to the main thread.
                scanPage.OnScanResult += (qrInfo) =>
                {
                    //处理扫描结果（在界面上显示）
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        _scanService.ScanShortQrCodeAsync(_lgNtt, _cuNtt, qrInfo.Text);
                        popupLayout.IsOpen = true;
                    });
                };
                //跳转到扫描页面
                if (await CommonUtils.Utils.CheckCameraPermission())
                {
                    await Navigation.PushModalAsync(scanPage);
                }
                else {
                    EnableBtn(true);
                    _itoast.LongAlert("请手动开启摄像机权限");
                }
                
            }
        }

        /// <summary>
        /// 证书管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnCertButtonClicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            // Users who are not verified are sent to real-name authentication instead of the
            // certificate list.
            if (_lgNtt.IsAuth != "1") {
                await Navigation.PushAsync(new UserAuthInfoPage());
            }
            else
            {
                await Navigation.PushAsync(new MobileCA.CertListPage());
            }
        }

        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnSignButtonClicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            if (_lgNtt.IsAuth != "1") {
                await Navigation.PushAsync(new UserAuthInfoPage());
            }
            else
            {
                await Navigation.PushAsync(new NewAddSignPage(_lgNtt, "个人印章"));
            }
        }

        /// <summary>
        /// 实名认证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void AuthBtn_Clicked(object sender, EventArgs e)
        {
            EnableBtn(false);
            await Navigation.PushAsync(new UserAuthInfoPage());
        }
        /// <summary>
        /// 企业账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnCorpButtonClicked(object sender, EventArgs e)
        {
            // This handler does not disable the buttons.
            await Navigation.PushAsync(new CorpSelectedPage());
        }
        /// <summary>
        /// Public callback from authentication: a verified user hides the auth button. It runs on
        /// the main thread because it may be called from a background thread.
        /// </summary>
        public void AuthUserCallBack(bool isAuth)
        {
            Device.InvokeOnMainThreadAsync(() =>
            {
                AuthBtn.IsVisible = isAuth ? false : true;
            });
        }

        /// <summary>
        /// Switches the module-wide request, short-link and WebSocket endpoints for the chosen
        /// region. Any other value leaves them unchanged, but both sockets are still rebuilt.
        /// </summary>
        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selValue = e.Value.ToString();
            if (selValue == "烟台")
            {
                ConstValue.REQUESTURLGGZY = "http://203.0.113.10:88/API_Security/";
                ConstValue.SHORTURL = "http://203.0.113.10:88/API_Security/";
                ConstValue.WEBSOCKETURL = "203.0.113.11:5009";
            }
            else if (selValue == "青岛")
            {
                ConstValue.REQUESTURLGGZY = "https://trading.example/App/API_Security/";
                ConstValue.SHORTURL = "https://trading.example/App/API_Security/";
                ConstValue.WEBSOCKETURL = "203.0.113.12:10019";
            }
            // Replaces both socket view models so they connect to the endpoints set above.
            mainSocket = new WebSocketViewModel(null, null, _lgNtt.AppUserKey, "");
            if (!string.IsNullOrEmpty(_lgNtt.UserGuid))
            {
                kbSocket = new WebSocketViewModel(_lgNtt.UserGuid, null, NavigateHandler);
            }
        }

        /// <summary>
        /// Dismissing the PIN popup without a PIN also ends the scan, so the busy popup closes.
        /// </summary>
        private void pinLayout_Closed(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() => {
                popupLayout.IsOpen = false;
            });
        }
        /// <summary>
        /// Shows "title:message" as a long toast on the main thread; a null part shows as empty.
        /// </summary>
        private void ShowItoasMsg(string title,string msg)
        {
            Device.BeginInvokeOnMainThread(()=> {
                _itoast.LongAlert(title + ":" + msg);
            });
        }

        /// <summary>
        /// Gets the UserGuid and DogId bound to the certificate user and saves them into both the
        /// app's login entity and _lgNtt. The call is synchronous.
        /// </summary>
        private void BindGGZYUser(string certUserID)
        {
            // Reads as _lgNtt present and (UserGuid empty with a certificate user, or DogId
            // empty). With UserGuid empty, _cuNtt null and DogId set, nothing is fetched.
            if (_lgNtt != null && (string.IsNullOrEmpty(_lgNtt.UserGuid) && _cuNtt != null ||string.IsNullOrEmpty(_lgNtt.DogId)))
            {
                var loginSer = new LoginHttpService();
                // The certificate user id is sent as both the user key and the account name.
                var rslt = loginSer.GGZYUserEntity(new { AppUserKey = certUserID, UserAccount = certUserID });//获取绑定信息
                if (rslt.Result)
                {
                    try
                    {
                        List<LoginEntity> list = JsonConvert.DeserializeObject<List<LoginEntity>>(rslt?.Data.ToString());
                        // An empty or missing list leaves both login entities unchanged.
                        if (list?.Count > 0)
                        {
                            var ggzyNtt = list.FirstOrDefault();
                            //绑定关系相等赋值
                            App.Instance.LoginNtt.UserGuid = ggzyNtt.UserGuid;
                            App.Instance.LoginNtt.DogId = ggzyNtt.DogId;
                            _lgNtt.UserGuid = ggzyNtt.UserGuid;
                            _lgNtt.DogId = ggzyNtt.DogId;
                            _loginSer.Save(_lgNtt);
                        }
                    }
                    catch (Exception) { }
                }
            }
        }
        /// <summary>
        /// Turns the four main menu buttons on or off together to block repeated taps while a page
        /// is pushed.
        /// </summary>
        private void EnableBtn(bool isEnable)
        {
            this.CertManagerBtn.IsEnabled = isEnable;
            this.QrCodeBtn.IsEnabled = isEnable;
            this.KbBtn.IsEnabled = isEnable;
            this.BhBtn.IsEnabled = isEnable;
        }
    }
}
