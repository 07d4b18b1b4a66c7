/*
 * Holds the logged-in account's profile, token and corporation data as one record. Three
 * properties are renamed for JSON, and one read-only display string is built from Phone.
 */
using QuataNo.Models.BidOpenModel;
using System;

namespace QuataNo.Models.Entity
{
    public class LoginEntity : BaseEntity
    {
        /// <summary>
        /// Newtonsoft.Json reads and writes this property under the key UserName. AppUserId and
        /// AppUserKey are mapped the same way, to UserID and KeyGuid.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UserName")]
        public string Account { get; set; }

        public string Password { get; set; }

        public string UserGuid { get; set; }

        public string DogId { get; set; }

        public int RightCode { get; set; }

        public DateTime LoginTime { get; set; }

        public DateTime RegisterTime { get; set; }

        public DateTime LastUpdateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("UserID")]
        public int AppUserId { get; set; }

        [Newtonsoft.Json.JsonProperty("KeyGuid")]
        public string AppUserKey { get; set; }

        public string FlowCode { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string IDCard { get; set; }

        public bool IsDel { get; set; }

        public string IsAuth { get; set; }

        public string IsAuthType { get; set; }

        public DateTime? IsAuthTime { get; set; }

        /// <summary>
        /// Interpolation turns a null Phone into an empty string, so in that case the result is the
        /// label alone.
        /// </summary>
        public string UserPhoneShow { get => $"手机号：{Phone}"; }

        public string TokenData { get; set; }

        public string CorpEntity { get; set; }

        public string UserCorps { get; set; }
        
    }
}
