/*
 * Plain data holder for a certificate user's account record; every field is a string, and
 * Newtonsoft.Json reads and writes them.
 */
using Newtonsoft.Json;

namespace QuataNo.ViewModels
{
    public class CertUserViewModel
    {
        #region Constructors

        public CertUserViewModel()
        {
        }

        #endregion Constructors

        #region Properties

        public string AppUserKey { get; set; }
        public string CertUserID { get; set; }
        /// <summary>
        /// Newtonsoft maps the JSON key IsValid onto ActiveStatus, so the C# property name and the
        /// JSON name differ.
        /// </summary>
        [JsonProperty("IsValid")]
        public string ActiveStatus { get; set; }
        public string UserType { get; set; }
        public string Platform { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string CorpName { get; set; }
        public string SocialCreditCode { get; set; }
        public string UserStatus { get; set; }
        public string Status { get; set; }
        public string AdminPin { get; set; }

        #endregion Properties
    }
}
