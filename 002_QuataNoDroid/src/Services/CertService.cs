/*
 * Android certificate service, registered with DependencyService, that turns callback-based SDK
 * calls into awaitable Tasks. Each async method goes through Call, which puts a fresh
 * TaskCompletionSource on the shared Instance and then starts the SDK call with its matching
 * callback object. Because there is only one slot, starting a new operation before the previous
 * one finishes replaces the source that the earlier Task came from. The synchronous members
 * (current user ID, active and cert checks) call the SDK directly.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using CN.Top.QR.Sdk.Main;
using QuataNo.CommonUtils;
using QuataNo.Droid.Callback;
using QuataNo.Models.Entity;
using QuataNo.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuataNo.Droid.Services.CertService))]
namespace QuataNo.Droid.Services
{
    /// <summary>
    /// 证书SDK服务：每个异步方法新建 taskCompletionSource，调用 SFQRCodeSignSDK 并由回调完成任务（同一时间只有一个操作）。
    /// 文本与 byte[] 之间一律按 UTF-8 转换。
    /// </summary>
    public class CertService : ICertService
    {
        /// <summary>
        /// Set by the first constructor that runs and kept afterwards. Later instances leave it
        /// unchanged.
        /// </summary>
        private static CertService instance;

        /// <summary>
        /// 回调使用的实例：DependencyService 或代码创建的第一个实例
        /// </summary>
        public static CertService Instance => instance ?? new CertService();

        /// <summary>
        /// Public so the completing side can reach it through Instance. It is null until the first
        /// Call and is replaced at the start of each operation.
        /// </summary>
        public TaskCompletionSource<OptResult> taskCompletionSource;

        public CertService()
        {
            instance = instance ?? this;
        }

        private static Task<OptResult> Call(Action sdkCall)
        {
            // The source is stored before sdkCall runs, so a callback that fires synchronously
            // inside the SDK call still finds it.
            var tcs = Instance.taskCompletionSource = new TaskCompletionSource<OptResult>();
            sdkCall();
            return tcs.Task;
        }

        /// <summary>
        /// Null becomes an empty string, so a null argument is sent as a zero-length array. For
        /// example, Bytes(null) gives byte[0] and Bytes("中") gives three bytes.
        /// </summary>
        private static byte[] Bytes(string text) => Encoding.UTF8.GetBytes(text ?? "");

        private static void Init(CN.Top.QR.Sdk.Callback.IQRCommonCallBack callBack)
        {
            var context = Android.App.Application.Context;
            // Passes the application context, its package name and its private files directory
            // path to the SDK, together with the server address from ConstValue.
            SFQRCodeSignSDK.SdkInit(context, ConstValue.REQUESTURLGGZY, context.PackageName, context.FilesDir.AbsolutePath, callBack);
        }

        /// <summary>
        /// Starts the SDK without waiting: the result goes to InitCallBack and the shared source is
        /// not touched, unlike SdkInitAsync below.
        /// </summary>
        public void SdkInit() => Init(new InitCallBack());

        public Task<OptResult> SdkInitAsync() => Call(() => Init(new AsyncIntiCallBack()));

        public string GetCurrentUserID() => SFQRCodeSignSDK.CurrentUserID;

        public Task<OptResult> SendMsgActiveCode(string account, string realName) => Call(() => SFQRCodeSignSDK.SendMsgActiveCode(account, realName, new AsyncQRSendMsgCallBack()));

        public Task<OptResult> MessageActive(string account, string activeCode, string realName, string uuid) => Call(() => SFQRCodeSignSDK.MessageActive(account, activeCode, uuid, new AsyncQrActiveCallBack()));

        public Task<OptResult> QrCodeActive(string qrCodeInfo) => Call(() => SFQRCodeSignSDK.QrCodeActive(qrCodeInfo, new AsyncQrActiveCallBack()));

        public Task<OptResult> BindUser(string userID, string adminPin, string safePin) => Call(() => SFQRCodeSignSDK.BindUser(userID, adminPin, safePin, new AsyncBindUserCallBack()));

        public Task<OptResult> SetUser(string userID) => Call(() => SFQRCodeSignSDK.SetUser(userID, new AsyncSetUserCallBack()));

        public Task<OptResult> ChangeUserPin(string originPin, string newPin) => Call(() => SFQRCodeSignSDK.ChangeUserPinWithOriginPin(originPin, newPin, new AsyncChangeUserPinCallBack()));

        public Task<OptResult> ResetUserPin(string adminPin, string newPin) => Call(() => SFQRCodeSignSDK.ResetUserSafePin(adminPin, newPin, new AsyncResetUserPinCallBack()));

        /// <summary>
        /// This check and the one below return synchronously and never touch the shared source.
        /// </summary>
        public bool CheckUserActiveStatus(string userID) => SFQRCodeSignSDK.CheckUserActiveStatus(userID);

        public bool CheckUserHasCert(string userID) => SFQRCodeSignSDK.CheckUserHasCert(userID);

        public Task<OptResult> QrCodeRecognizeID(string qrCodeInfo, string userPin) => Call(() => SFQRCodeSignSDK.QrCodeRecognizeID(qrCodeInfo, userPin, new AsyncQrCodeRecgCallBack()));

        /// <summary>
        /// 申请证书：RSA 2048 密钥对
        /// </summary>
        public Task<OptResult> EnrollCertWithPin(string userPin) => Call(() => SFQRCodeSignSDK.EnrollCertWithPin(userPin, "RSA", 2048, new AsyncEnrollCertCallBack()));

        public Task<OptResult> UpdateCertWithPin(string userPin) => Call(() => SFQRCodeSignSDK.UpdateCertWithPin(userPin, new AsyncUpdateCertCallBack()));

        /// <summary>
        /// SDK 没有修改证书密码的方法
        /// </summary>
        public Task<OptResult> ResetCertPinWithOriginPin(string originPin, string newPin) => throw new NotSupportedException();

        public Task<OptResult> GetActiveCertInfo() => Call(() => SFQRCodeSignSDK.GetActiveCertInfo(new AsyncQRGetCertInfoCallBack()));

        /// <summary>
        /// Recovery requests the same RSA 2048 key parameters as enrollment, plus encCertSN.
        /// </summary>
        public Task<OptResult> RecoveCertWithPin(string userPin, string encCertSN) => Call(() => SFQRCodeSignSDK.RecoveCertWithPin(userPin, "RSA", 2048, encCertSN, new AsyncRecoveCertCallBack()));

        public Task<OptResult> HandleQrCode(string qrCodeInfo) => Call(() => SFQRCodeSignSDK.HandleQrCode(qrCodeInfo, new AsyncHandleQrCodeCallBack()));

        public Task<OptResult> EncryptQrCode(string qrCodeInfo) => Call(() => SFQRCodeSignSDK.EncryptQRCode(qrCodeInfo, new AsyncEncryptCallBack()));

        public Task<OptResult> DecryptQrCode(string qrCodeInfo, string userPin) => Call(() => SFQRCodeSignSDK.DecryptQRCode(qrCodeInfo, userPin, new AsyncDecryptCallBack()));

        /// <summary>
        /// Raw and P7 encryption and decryption all convert their text with Bytes, so a null
        /// argument becomes an empty array.
        /// </summary>
        public Task<OptResult> EncryptRaw(string plainText) => Call(() => SFQRCodeSignSDK.Msa_encryptRaw(Bytes(plainText), new AsyncEncryptCallBack()));

        public Task<OptResult> DecryptRaw(string cipherText, string userPin) => Call(() => SFQRCodeSignSDK.Msa_decryptRaw(Bytes(cipherText), userPin, new AsyncDecryptCallBack()));

        /// <summary>
        /// P7加密给当前用户的证书
        /// </summary>
        public Task<OptResult> EncryptP7(string plainText) => Call(() => SFQRCodeSignSDK.Msa_encryptP7(Bytes(plainText), SFQRCodeSignSDK.CurrentUserID, new AsyncEncryptCallBack()));

        /// <summary>
        /// Like DecryptRaw, this takes the UTF-8 bytes of the cipher text string; it does not
        /// Base64-decode it first.
        /// </summary>
        public Task<OptResult> DecryptP7(string cipherText, string userPin) => Call(() => SFQRCodeSignSDK.Msa_decryptP7(Bytes(cipherText), userPin, new AsyncDecryptCallBack()));

        /// <summary>
        /// The defaults are SM3 with contain set to true. Both are passed to the SDK unchanged, so
        /// any hash name is forwarded without checking.
        /// </summary>
        public Task<OptResult> Msa_SignP7(string plainText, string userPin, bool contain = true, string hashAlg = "SM3") => Call(() => SFQRCodeSignSDK.Msa_signP7(Bytes(plainText), userPin, contain, hashAlg, new AsyncQRSignCodeCallBack()));

        public Task<OptResult> MakeSignSeal(string sealID, string sealName, string sealType) => Call(() => SFQRCodeSignSDK.MakeSignSeal(sealID, sealName, sealType, new AsyncMakeSignSealCallBack()));

        public Task<OptResult> GetSignSealList() => Call(() => SFQRCodeSignSDK.GetSignSealList(new AsyncSealDataCallBack()));
    }
}
