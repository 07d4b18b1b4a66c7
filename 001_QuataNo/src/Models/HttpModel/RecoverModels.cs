/*
 * Request and response shapes for restoring certificates and for a paged message list. It defines
 * the bodies for an apply request, a status request and a certificate-restore request, plus a
 * JsonResult envelope whose result holds one page of MessageInput items with paging counts.
 */
using System.Collections.Generic;

namespace QuataNo.Models.HttpModel
{
    public class RecoverApplyEntity
    {
        public string CertUserID { get; set; }

        public string AppUserKey { get; set;}

        public string UserGuid { get; set;}

        public string OperateUserKey { get; set;}

        public string APPUUID { get; set;}

        /// <summary>
        /// Initializers give Description and ClientType default values. Any later assignment
        /// replaces them, including one made by a deserializer that finds the key.
        /// </summary>
        public string Description { get; set;} = "重装";

        public string ClientType { get; set;} = "APP";
        
    }

    public class RecoverStatusEntity
    {
        public string CertUserID { get; set; }

        public string AppUserKey { get; set;}

        public string UserGuid { get; set;}

        public string OperateUserKey { get; set;}

        public string KeyValue { get; set;}
    }

    public class RecoverCertEntity
    {
        public string CertUserID { get; set; }
        public string AppUserKey { get; set;}

        public string APPUUID { get; set;}

        public string KeyValue { get; set;}

        public List<QRCertBean> CertInfos { get; set;}
    }

    public  class MesssageResult
    {
        public List<QuataNo.Models.BidOpenModel.MessageInput> list { get; set; }

        /// <summary>
        /// pageIndex, pageSize and total describe the page that list holds.
        /// </summary>
        public int pageIndex { get; set; }

        public int pageSize { get; set; }

        public int total { get; set; }
        
    }

    public class JsonResult
    {
        public int code {get; set;}

        public string msg {get; set;}

        public MesssageResult result {get; set;}
    }
}
