/*
 * Describes one certificate user tied to an app user, device and corporation, with status fields
 * and timestamps.
 */
using System;

namespace QuataNo.Models.Entity
{
    public class CertUserEntity : BaseEntity
    {
        public string AppUserKey { get; set; }

        public string CertUserID { get; set; }

        public string UserGuid { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this property under the key IsValid, so the name
        /// ActiveStatus exists only in C#.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("IsValid")]
        public string ActiveStatus { get; set; }

        public string UserType { get; set; }

        public string Platform { get; set; }

        public string Phone { get; set; }

        public string CorpName { get; set; }

        public string SocialCreditCode { get; set; }

        public string UserStatus { get; set; }

        public string Status { get; set; }

        public string AdminPin { get; set; }

        /// <summary>
        /// LoginTime and LastUpdateTime are non-nullable, so a record without them holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime LoginTime { get; set; }

        public DateTime LastUpdateTime { get; set; }

        public string DevicesSn { get; set; }

        public string APPUUID { get; set; }
    }
}
