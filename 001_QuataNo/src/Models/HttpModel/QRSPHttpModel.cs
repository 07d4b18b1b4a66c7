/*
 * Plain data shapes for three flows: authorizing a certificate user, binding a device to a
 * certificate user, and submitting certificates, plus a generic operation result. SubmitData
 * carries a list of QRCertBean entries, each describing one certificate by subject, serial number,
 * issuer, validity dates and two encoded copies of its content. None of the types has behavior,
 * and dates travel as strings.
 */
using System.Collections.Generic;

namespace QuataNo.Models.HttpModel
{
    /// <summary>
    /// 授权用户信息
    /// </summary>
    public class CertUserModel
    {
        public string AppUserKey { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>
    /// 设备绑定证书用户信息
    /// </summary>
    public class BindData
    {
        public string AppUserKey { get; set; }
        public string Phone { get; set; }
        public string CertUserID { get; set; }
        public string APPUUID { get; set; }
        public string UserGuid { get; set; }
        /// <summary>
        /// Starts as an empty string, while the other string members start as null.
        /// </summary>
        public string DeviceSn { get; set; } = "";
    }

    /// <summary>
    /// 证书申请
    /// </summary>
    public class SubmitData
    {
        public string OrderID { get; set; }
        public string CertUserID { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a caller assigns a list.
        /// </summary>
        public List<QRCertBean> CertInfos { get; set; }
        public string APPUUID { get; set; }
        public string UserGuid { get; set; }
        public string DeviceSn { get; set; } = "";
    }


    /// <summary>
    /// 证书 Bean
    /// </summary>
     public class QRCertBean
    {
        public string Subject { get; set; }
        public string SerialNumber { get; set; }
        public string Issuer { get; set; }
        public string BeginDate { get; set; }
        public string FinalDate { get; set; }
        public string HexMd5Buffer { get; set; }

        public string Base64Buffer { get; set; }
    }

    public class OptRslt
    {
        public bool Result { get; set; }
        public string ResultCode { get; set; }
        /// <summary>
        /// Typed object, so callers must cast it to whatever the operation produced.
        /// </summary>
        public object ResultValue { get; set; }
        public string ResultMessage { get; set; }
    }
}
