/*
 * Two data classes shaped for sqlite-net tables: one holds encryption certificate and key strings
 * with a creation time, the other holds decrypted strings keyed by user, project and uuid; their
 * ID comes from the database on insert.
 */
using SQLite;
using System;

namespace QuataNo.Models.HttpModel
{
    #region 零信互信
    
    /// <summary>
    /// 零信互信-容器加密处理
    /// </summary>
    public class QrspEncNtt
    {
        [PrimaryKey,AutoIncrement]
        public int ID { get; set; }

        public string encryptCert { get; set; } = "";
        public string encryptPubKey { get; set; }
        public string encryptSerialNum { get; set; }
        public string encrypttestSM2 { get; set; }
        public string projectId { get; set; }
        public string type { get; set; }
        public string userguid { get; set; }
        /// <summary>
        /// Set when the object is built, in local time, so a record inserted later keeps its
        /// construction time.
        /// </summary>
        public DateTime CreateTime { get; set; } = DateTime.Now;
    }

    /// <summary>
    /// 零信互信-容器解密处理
    /// </summary>
    public class QrspDecNtt
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public string userGuid { get; set; }
        public string projectId { get; set; }
        public string uuid { get; set; }
        public string decryptStr { get; set; }

    }
    #endregion
}
