/*
 * Turns a scanned QR string into an action. A share-prefixed code posts the user's account details
 * to a share callback. Any other code is treated as a short-link id, resolved through one or two
 * servers into a long code, and split on "!!!" into a user id, a type string and a raw code. The
 * type selects activation, encryption, decryption, signing or a bid-service callback through the
 * certificate dependency service. Outcomes are reported through QRResultAction (a bool) and
 * QRHandlerAction (the full result). The signUUID field carries the resolved short-link id into
 * the signing case.
 */
using System;
using System.Linq;
using QuataNo.CommonUtils;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZXing;
namespace QuataNo.Services.Scan
{
    /// <summary>
    /// Each instance keeps its own signUUID, so the signing case only sees an id that GetLongUrl
    /// resolved on the same instance.
    /// </summary>
    public class ScanService
    {
        #region //操作事件
        /// <summary>
        /// 识别结果
        /// </summary>
        public Action<bool> QRResultAction;
        /// <summary>
        /// 二维码处理
        /// </summary>
        public Action<QRCodeNtt> QRHandlerAction;
        #endregion
        private CertUserService _certUserSer = new CertUserService();
        #region //Dependency Service 
        /// <summary>
        /// 证书服务
        /// </summary>
        private readonly ICertService _icertSdkServ = DependencyService.Get<ICertService>();
        /// <summary>
        /// Toast服务
        /// </summary>
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        #endregion
        /// <summary>
        ///  自定义二维码解析
        /// </summary>
        /// <param name="qrInfo">二维码字符串</param>
        public async void ScanShortQrCodeAsync(LoginEntity _lgNtt, CertUserEntity _cuNtt, string qrInfo)
        {
            // A valid short code has exactly one '?'. For example, "GCZJSHARE?abc" splits into the
            // prefix "GCZJSHARE" and the id "abc", while "a?b?c" gives three parts and is rejected
            // with QRResultAction(false).
            string[] surls = qrInfo.Split('?');
            if (surls != null && surls.Count() != 2)
            {
                _itoast.LongAlert("二维码无效");
                QRResultAction?.Invoke(false);
                return;
            }
            // The share path skips short-link resolution entirely and passes the text after '?' to
            // ZJShareAsync as the share code.
            if (surls[0] == "GCZJSHARE")//工程助手共享二维码，扫码进行数据拉取
            {
                // Sharing needs the certificate-user entity, because its phone, company and credit
                // code go into the payload.
                if (_cuNtt == null)
                {
                    _itoast.LongAlert("账户未激活，请先购买证书");
                    QRResultAction?.Invoke(false);
                    return;
                }
                // The payload mixes certificate-user fields with the login's ID card and name.
                // ZJShareAsync returns code 100 when the request or parsing throws, so those
                // failures land in the else branch.
                dynamic msg = await this.ZJShareAsync(surls[1], new { mobile = _cuNtt.Phone, company = _cuNtt.CorpName, creditCode = _cuNtt.SocialCreditCode, idCard = _lgNtt.IDCard, name = _lgNtt.Name });
                if (msg.code == 200)
                {
                    _itoast.LongAlert("共享成功");
                    QRResultAction?.Invoke(true);
                }
                else
                {
                    _itoast.LongAlert("共享二维码已过期");
                    QRResultAction?.Invoke(false);
                }
                return;
            }
            // For any other prefix, only surls[1] is used as the short-link id, and the prefix
            // itself is not checked.
            var longUrl = await GetLongUrl(surls);
            // AnalysisCode is async void and is not awaited, so this method returns before the
            // code is handled. Callers learn the outcome only through the two actions.
            AnalysisCode(_lgNtt, _cuNtt, longUrl);
        }

        /// <summary>
        /// Holds the short-link id from the latest GetLongUrl call. AnalysisQRCode uses it as the
        /// user id for type "8" codes.
        /// </summary>
        string signUUID = "";
        /// <summary>
        /// 获得短链接的原始二维码信息
        /// </summary>
        /// <param name="surl"></param>
        /// <returns></returns>
        public async Task<ApiRsltModel> GetLongUrl(string[] surls)
        {
            ApiRsltModel result = new ApiRsltModel();
            try
            {
                // The id is stored before any request, so it is kept even when resolution later
                // fails.
                signUUID = surls[1];
                var jsonObj = new { surlid = surls[1] };
                var url = ConstValue.SHORTURL + "PrilaTro/GetShortUrl";
                try
                {
                    var rtn = await new HttpService<dynamic>().PostAsync(url, JsonConvert.SerializeObject(jsonObj), "");
                    // A null deserialization becomes a default result, which sends control to the
                    // fallback server below.
                    result = JsonConvert.DeserializeObject<ApiRsltModel>(rtn) ?? new ApiRsltModel();
                    // The second server is tried only when the first one answered with Result
                    // false. If the first call throws, the catch below shows a toast, the fallback
                    // is skipped, and the default result is returned.
                    if (!result.Result)
                    {
                       url =  ConstValue.REQUESTURL + "PrilaTro/GetShortUrl";
                        try
                        {
                            var rtn2 = await new HttpService<dynamic>().PostAsync(url, JsonConvert.SerializeObject(jsonObj), "");
                            result = JsonConvert.DeserializeObject<ApiRsltModel>(rtn2) ?? new ApiRsltModel();
                        }
                        catch (Exception)
                        {
                            _itoast.LongAlert("二维码识别出现异常!");
                        }
                    }
                }
                catch (Exception)
                {
                    _itoast.LongAlert("二维码识别出现异常!");
                }
            }

            catch (Exception ex)
            {
                // Covers failures outside the request blocks and forces a false result so
                // AnalysisCode takes its failure branch.
                result.Result = false;
                _itoast.LongAlert("短链接转换出现异常!异常原因" + ex.Message);
            }
            return result;
        }

        private async void AnalysisCode(LoginEntity _lgNtt, CertUserEntity _cuNtt, ApiRsltModel longUrl)
        {
            try
            {
                if (longUrl.Result)
                {
                    // On success, Data holds the long code string in the "!!!"-separated form that
                    // SplitQRInfo expects.
                    var qrCode = longUrl.Data.ToString();
                    SplitQRInfo(qrCode, out string userId, out string dyStr, out string rawQrCode);//获取二维码分割后信息

                    await AnalysisQRCode(_lgNtt, _cuNtt, userId, dyStr, rawQrCode);//解析二维码
                }
                else
                {
                    // Failure notifies both listeners: QRResultAction with false, and
                    // QRHandlerAction with a result whose Result is false and no type.
                    _itoast.LongAlert("二维码识别无效: " + longUrl.Msg);
                    QRResultAction?.Invoke(false);
                    this.QRHandlerAction?.Invoke(new QRCodeNtt() { optResult=new OptResult() { Result=false} });
                }
            }
            catch (Exception ex)
            {
                // Any exception from splitting or analysis is reported the same way as an
                // unresolved link.
                _itoast.LongAlert("二维码识别出现异常!异常原因" + ex.Message);
                QRResultAction?.Invoke(false);
                this.QRHandlerAction?.Invoke(new QRCodeNtt() { optResult = new OptResult() { Result = false } });
            }
        }

        /// <summary>
        /// 原始二维码解析
        /// </summary>
        /// <param name="_lgNtt">登录信息</param>
        /// <param name="_cuNtt">用户信息</param>
        /// <param name="userId"></param>
        /// <param name="dyStr"></param>
        /// <param name="qrCode">原始二维码信息</param>
        private async Task<OptResult> AnalysisQRCode(LoginEntity _lgNtt, CertUserEntity _cuNtt, string userId, string dyStr, string qrCode)
        {
            OptResult opt = new OptResult();
            var info = await this._icertSdkServ.HandleQrCode(qrCode);
            // HandleQrCode is always awaited first, but its Data only decides the type when the
            // type string is not "3", "7", "8" or "0". For example, a type string of "7" gives
            // type "7" directly, while a type string of "5" falls back to info.Data.
            string type = dyStr == "3" || dyStr == "7" || dyStr == "8" || dyStr == "0" ? dyStr : info.Data;              // 确定类型后，无论成功与否，无论什么操作，都直接回调！


            // Without a certificate user id, only type "1" (activation) may continue, so a new
            // user can activate from a scan.
            if (string.IsNullOrEmpty(_cuNtt?.CertUserID) && type != "1")
            {
                opt.Result = false;
                _itoast.LongAlert("二维码无效！请先下载证书！");
            }
            else if (string.IsNullOrEmpty(type))
            {
                opt.Result = false;
                _itoast.LongAlert("二维码无效！请扫描正确的二维码!");
            }
            else
            {
                bool hasCert = false;
                // hasCert stays false when there is no certificate-user entity, which blocks
                // encryption and decryption.
                if (_cuNtt != null)
                    hasCert = this._icertSdkServ.CheckUserHasCert(_cuNtt?.CertUserID);

                switch (type)
                {
                    case "1":   // 激活,也从这里切换用户
                        {
                            // For activation, the type string carries the phone number expected on
                            // the login. On a mismatch, Result keeps its default and QrCodeActive
                            // is skipped.
                            string curPhone = dyStr;
                            if (_lgNtt.Phone != curPhone)
                            {
                                opt.Message = "用户不一致！！！";
                                _itoast.LongAlert("证书二维码和操作用户不一致");
                                break;
                            }

                            opt = await this._icertSdkServ.QrCodeActive(qrCode);
                        }
                        break;
                    case "3":    // 加密
                        {
                            if (hasCert)
                            {
                                // For encryption, the raw code is JSON holding the plain data and
                                // a request uuid.
                                var p7EnNtt = JsonConvert.DeserializeObject<P7QRCodeNtt>(qrCode);
                                // 设置当前环境，最简单的方法。
                                await this._icertSdkServ.SetUser(_cuNtt.CertUserID);
                                // SetUser is awaited before EncryptP7, so encryption runs under
                                // this user's certificate.
                                opt = await this._icertSdkServ.EncryptP7(p7EnNtt.plainData.data);
                                // The type string is replaced by the request uuid, so the handler
                                // receives the id it must answer with.
                                dyStr = p7EnNtt.uuid;
                            }
                            else
                                _itoast.LongAlert("加密失败：请先下载证书！！！");
                        }
                        break;
                    case "7":    // 解密
                        {
                            var p7DnNtt = JsonConvert.DeserializeObject<P7QRCodeNtt>(qrCode);
                            // Decryption is only validated here. The embedded username must equal
                            // this certificate user id and a certificate must exist, and the uuid
                            // is then handed to the handler.
                            if (_cuNtt.CertUserID == p7DnNtt.plainData.username && hasCert)
                            {
                                dyStr = p7DnNtt.uuid;
                                opt.Result = true;
                            }
                            else
                                _itoast.LongAlert("解密失败：用户不一致 或 无证书 ！！！");
                        }
                        break;
                    case "2":
                    case "4":
                    case "5":
                    case "6":
                        // These types need no local work and are reported as successful for the
                        // handler to act on.
                        opt.Result = true;
                        break;
                    case "8":    // 签名
                        {
                            opt.Result = true;
                            // The user id from the split is replaced with the short-link id stored
                            // by GetLongUrl.
                            userId = signUUID;
                        }
                        break;

                    case "9":  // 本机签名
                    case "0": // 招投标
                        {
                            // Types "9" and "0" both post the raw code with type "0" to the bid
                            // service. A status of "100" counts as success, and the service's
                            // message is copied into the result.
                            var authCallbackResult = await new BidOpenService().UserAuthCallback(new { encryptstr = qrCode, userId= _cuNtt.CertUserID, type="0" });
                            opt.Result = authCallbackResult.status == "100";
                            opt.Message = authCallbackResult.message;

                        }
                        break;
                    // An unknown type leaves opt at its default but is still passed to the handler
                    // below.
                    default:
                        break;
                }
            }
            // The handler is invoked exactly once per analysis, whichever branch ran, with the
            // possibly rewritten type string and user id.
            QRHandlerAction?.Invoke(new QRCodeNtt() { optResult = opt, type = type, dyStr = dyStr, userId = userId,qrCode=qrCode });

            return opt;
        }
        /// <summary>
        /// Checks camera permission first and shows a request only when it is not already granted.
        /// Returns false if the request is refused.
        /// </summary>
        public async Task<bool> CheckPerssion()
        {
            var permissionStatus = PermissionStatus.Unknown;

            var permission = await CrossPermissions.Current.CheckPermissionStatusAsync<CameraPermission>();

            permissionStatus = permission;

            if (PermissionStatus.Granted != permissionStatus)
            {
                var results = await CrossPermissions.Current.RequestPermissionAsync<CameraPermission>();

                if (PermissionStatus.Granted != results)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 短码拼接  userid?uuid?单点页面文字
        /// </summary>
        /// <param name="qrstr"></param>
        /// <param name="userId"></param>
        /// <param name="dyStr"></param>
        /// <param name="qrCode"></param>
        private void SplitQRInfo(string qrstr, out string userId, out string dyStr, out string qrCode)
        {
            userId = "";
            dyStr = "";
            qrCode = "";
            // "!!!" contains no regex metacharacters, so the split is on the literal separator.
            string[] clist = System.Text.RegularExpressions.Regex.Split(qrstr, "!!!");//截取获取三段数据
            if (qrstr != null)
            {
                // Fields are assigned by separator count. For example, "u1!!!3!!!data" has two
                // separators and gives user id "u1", type string "3" and code "data".
                switch (System.Text.RegularExpressions.Regex.Matches(qrstr, "!!!").Count)
                {
                    case 0:
                        qrCode = qrstr;//URL信息
                        break;
                    case 1://userid + URl
                        userId = clist[0] == null ? "" : clist[0];
                        qrCode = clist[1] == null ? "" : clist[1];
                        break;
                    case 2:
                    // With three separators, the text after the third one is dropped.
                    // "a!!!b!!!c!!!d" yields a, b and c.
                    case 3:
                        userId = clist[0] == null ? "" : clist[0];//usrid
                        dyStr = clist[1] == null ? "" : clist[1];//瘦码信息
                        qrCode = clist[2] == null ? "" : clist[2];//URL信息
                        break;
                    // Four or more separators leave all three outputs empty, which AnalysisQRCode
                    // then treats as an invalid or unknown code.
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 原始二维码字符拆分
        /// </summary>
        private void SplitQRInfo(Result qrCodeInfo, out string userId, out string dyStr, out string qrCode)
        {
            userId = "";
            dyStr = "";
            qrCode = "";
            string[] clist = System.Text.RegularExpressions.Regex.Split(qrCodeInfo.Text, "!!!");//截取获取三段数据
            string s;
            if (qrCodeInfo != null)
            {
                s = qrCodeInfo.Text;

                switch (System.Text.RegularExpressions.Regex.Matches(s, "!!!").Count)
                {
                    case 0:
                        qrCode = s;//使用未加userid,dyStr的二维码信息
                        break;
                    case 1://userid + url
                        userId = clist[0] == null ? "" : clist[0];
                        qrCode = clist[1] == null ? "" : clist[1];
                        break;
                    case 2:
                        userId = clist[0] == null ? "" : clist[0];
                        dyStr = clist[1] == null ? "" : clist[1];
                        qrCode = clist[2] == null ? "" : clist[2];
                        break;
                    default:
                        break;
                }
            }
        }

        //9 签名回执处理
        public async Task<ApiRsltModel> EncryptCallBack(QrspEncNtt model)
        {
            ApiRsltModel result = new ApiRsltModel();
            // Posts the encryption reply. A null parse keeps the default result, and exception
            // text is appended to Msg.
            var url = ConstValue.REQUESTURLGGZY + "callback/encrypt";
            try
            {
                var rtn = await new HttpService<QrspEncNtt>().PostAsync(url, JsonConvert.SerializeObject(model), "");

                result = JsonConvert.DeserializeObject<ApiRsltModel>(rtn) ?? result;
            }
            catch (Exception ex)
            {
                result.Msg += string.Format("回调出现异常了！！！！！异常原因{0}", ex.Message);
            }
            return result;
        }

        //10 签名回执处理
        public async Task<ApiRsltModel> DecryptCallBack(QrspDecNtt model)
        {
            ApiRsltModel result = new ApiRsltModel();
            // Exceptions are swallowed here, so a failed call returns a default result with no
            // message.
            var url = ConstValue.REQUESTURLGGZY + "PrilaTro/DecryptCallback";
            try
            {
                var rtn = await new HttpService<QrspDecNtt>().PostAsync(url, JsonConvert.SerializeObject(model), "");

                result = JsonConvert.DeserializeObject<ApiRsltModel>(rtn) ?? result;
            }
            catch (Exception)
            {
            }
            return result;

        }

        //11 人员在线切换通知
        public async Task<ApiRsltModel> UserCheckAsync(string certUserId)
        {
            ApiRsltModel result = new ApiRsltModel();
            var url = ConstValue.REQUESTURLGGZY + "PrilaTro/UserCheck";
            try
            {
                // The server expects the certificate user id under the key cuid.
                var jsonObj = new { cuid = certUserId };
                var s = await new HttpService<object>().PostAsync(url, JsonConvert.SerializeObject(jsonObj), "");

                result = JsonConvert.DeserializeObject<ApiRsltModel>(s) ?? result;
            }
            catch (Exception ex)
            {
                result.Msg += string.Format("回调出现异常了！！！！！异常原因{0}", ex.Message);
            }
            return result;
        }

        public async Task<ApiRsltModel> InsertScanSign(dynamic obj)
        {
            ApiRsltModel result = new ApiRsltModel();
            var url = ConstValue.REQUESTURL + "pdf/InsertScanSign";
            try
            {
                var s = await new HttpService<object>().PostAsync(url, JsonConvert.SerializeObject(obj), "");

                var rtn = JsonConvert.DeserializeObject<ApiRsltModel>(s);
                // A null parse keeps the default result instead of replacing it with null.
                if (rtn != null)
                    result = rtn;
            }
            catch (Exception ex)
            {
                result.Msg += string.Format("签名出现异常了！！！！！异常原因{0}", ex.Message);
            }
            return result;
        }

        //共享二维码
        public async Task<object> ZJShareAsync(string qrcode, dynamic obj)
        {
            // Code 100 is the value returned when the request or parsing throws, which the share
            // caller treats as not 200.
            object rtn = new { code = 100 };
            // The share code is URL-escaped into the query string, and null becomes an empty
            // value.
            var url = "https://erp.example/Workstation/ShareCallback?qrcode=" + Uri.EscapeDataString(qrcode ?? "");
            try
            {
                var s = await new HttpService<object>().PostAsync(url, JsonConvert.SerializeObject(obj), "");
                // Parsed as an untyped object, so the caller reads its code field dynamically.
                rtn = JsonConvert.DeserializeObject<object>(s);//code  data
            }
            catch (Exception)
            {

            }
            return rtn;

        }
    }

}
