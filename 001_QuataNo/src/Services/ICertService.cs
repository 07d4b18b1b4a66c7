using QuataNo.Models.Entity;
using System.Threading.Tasks;

namespace QuataNo.Services
{
    /// <summary>
    /// Certificate and QR-code operations held on the phone. Async calls report through OptResult,
    /// where code "11000000" is success; codes can be turned into text with GetErrorMsg.
    /// </summary>
    public interface ICertService
    {
        /// <summary>
        /// 初始化SDK
        /// </summary>
        void SdkInit();

        /// <summary>
        /// 获取证书中ID
        /// </summary>
        string GetCurrentUserID();
        /// <summary>
        /// 初始化SDK
        /// </summary>
        /// <returns></returns>
        Task<OptResult> SdkInitAsync();


        #region 扫码认证

        /// <summary>
        /// 发送激活验证码
        /// </summary>
        /// <param name="account">手机号</param>
        /// <param name="realName">姓名</param>
        /// <returns>{"code":"11000000" ,"data":{},"description":"成功"}</returns>
        Task<OptResult> SendMsgActiveCode(string account, string realName);

        /// <summary>
        /// 短信激活
        /// </summary>
        /// <param name="account">手机号</param>
        /// <param name="activeCode">激活码</param>
        /// <param name="realName">姓名</param>
        /// <param name="uuid">短信验证码返回的uuid</param>
        /// <returns>{"code":"11000000" ,"data":{},"description":"成功"}</returns>
        Task<OptResult> MessageActive(string account, string activeCode, string realName, string uuid);

        /// <summary>
        /// 二维码激活
        /// </summary>
        /// <param name="qrCodeInfo">二维码信息</param>
        /// <returns></returns>
        Task<OptResult> QrCodeActive(string qrCodeInfo);

        /// <summary>
        /// 绑定用户
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="adminPin">administror PIN code</param>
        /// <param name="safePin">safety box PIN code</param>
        /// <returns></returns>
        Task<OptResult> BindUser(string userID, string adminPin, string safePin);

        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="userID">要登录的用户ID</param>
        /// <returns></returns>
        Task<OptResult> SetUser(string userID);

        /// <summary>
        /// 用户改密
        /// </summary>
        /// <param name="originPin">原始PIN码</param>
        /// <param name="newPin">新PIN码</param>
        /// <returns></returns>
        Task<OptResult> ChangeUserPin(string originPin, string newPin);

        /// <summary>
        /// 用户重置密码
        /// </summary>
        /// <param name="adminPin">管理员PIN码(原userPin）</param>
        /// <param name="newPin">新PIN码</param>
        /// <returns></returns>
        Task<OptResult> ResetUserPin(string adminPin, string newPin);

        /// <summary>
        /// 检测用户是否已经激活
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        bool CheckUserActiveStatus(string userID);

        /// <summary>
        /// 检测用户是否存在证书
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        bool CheckUserHasCert(string userID);

        /// <summary>
        /// 扫一扫业务-身份认证
        /// </summary>
        /// <param name="qrCodeInfo"></param>
        /// <param name="userPin"></param>
        /// <returns></returns>
        Task<OptResult> QrCodeRecognizeID(string qrCodeInfo, string userPin);
        #endregion

        #region 证书业务

        /// <summary>
        /// 申请证书
        /// </summary>
        /// <param name="userPin"></param>
        /// <returns></returns>
        Task<OptResult> EnrollCertWithPin(string userPin);

        /// <summary>
        /// 更新证书
        /// </summary>
        /// <param name="userPin"></param>
        /// <returns></returns>
        Task<OptResult> UpdateCertWithPin(string userPin);

        /// <summary>
        /// 修改证书密码
        /// </summary>
        /// <param name="originPin"></param>
        /// <param name="newPin"></param>
        /// <returns></returns>
        Task<OptResult> ResetCertPinWithOriginPin(string originPin, string newPin);

        /// <summary>
        /// 获取证书信息
        /// </summary>
        /// <returns></returns>
        Task<OptResult> GetActiveCertInfo();

        /// <summary>
        /// 补录证书
        /// </summary>
        /// <param name="userPin"></param>
        /// <param name="encCertSN"></param>
        /// <returns></returns>
        Task<OptResult> RecoveCertWithPin(string userPin, string encCertSN);
        #endregion

        #region 国密算法
        /// <summary>
        /// 扫一扫类型
        /// </summary>
        /// <param name="qrCodeInfo">扫一扫数据</param>
        /// <returns></returns>
        Task<OptResult> HandleQrCode(string qrCodeInfo);

        /// <summary>
        /// 扫一扫对明文加密
        /// </summary>
        /// <param name="qrCodeInfo">二维码数据</param>
        /// <returns></returns>
        Task<OptResult> EncryptQrCode(string qrCodeInfo);

        /// <summary>
        /// 扫一扫对密文解密
        /// </summary>
        /// <param name="qrCodeInfo">二维码数据</param>
        /// <param name="userPin">用户密码</param>
        /// <returns></returns>
        Task<OptResult> DecryptQrCode(string qrCodeInfo, string userPin);

        /// <summary>
        /// 扫一扫对数据加密
        /// </summary>
        /// <param name="plainText">加密明文数据</param>
        /// <returns></returns>
        Task<OptResult> EncryptRaw(string plainText);

        /// <summary>
        /// 扫一扫对数据解密
        /// </summary>
        /// <param name="cipherText">加密密文数据</param>
        /// <param name="userPin">用户PIN码</param>
        /// <returns></returns>
        Task<OptResult> DecryptRaw(string cipherText, string userPin);


        /// <summary>
        /// 扫一扫对明文P7加密
        /// </summary>
        /// <param name="plainText">明文数据</param>
        /// <returns>P7加密数据,请只使用CipherData</returns>
        Task<OptResult> EncryptP7(string plainText);

        /// <summary>
        /// 扫一扫对P7解密
        /// </summary>
        /// <param name="cipherText">P7加密数据</param>
        /// <param name="userPin">用户PIN码</param>
        /// <returns>解密数据</returns>
        Task<OptResult> DecryptP7(string cipherText, string userPin);

        /// <summary>
        /// 扫一扫对数据进行P7签名
        /// </summary>
        /// <param name="plainText">原始数据</param>
        /// <param name="userPin">用户PIN码</param>
        /// <param name="contain">是否包含原文</param>
        /// <param name="hashAlg">摘要算法</param>
        /// <returns></returns>
        Task<OptResult> Msa_SignP7(string plainText, string userPin, bool contain = true, string hashAlg = "SM3");
        #endregion

        #region 用印验证

        /// <summary>
        /// 制作印章
        /// </summary>
        /// <param name="sealID"></param>
        /// <param name="sealName"></param>
        /// <param name="sealType"></param>
        /// <returns></returns>
        Task<OptResult> MakeSignSeal(string sealID, string sealName, string sealType);

        /// <summary>
        /// 获取印章列表
        /// </summary>
        /// <returns></returns>
        Task<OptResult> GetSignSealList();
        #endregion
    }
}
