/*
 * Plain string data holder for a certificate user record that also carries sign and encrypt
 * certificate data; unlike CertUserViewModel it has no Name field.
 */
using Newtonsoft.Json;

namespace QuataNo.ViewModels
{
    public class CertViewModel
    {
        public CertViewModel()
        {
        }


        #region Properties

        public string AppUserKey { get; set; }
        public string CertUserID { get; set; }
        /// <summary>
        /// The JSON key IsValid is read into and written from ActiveStatus by Newtonsoft.
        /// </summary>
        [JsonProperty("IsValid")]
        public string ActiveStatus { get; set; }
        public string UserType { get; set; }
        public string Platform { get; set; }
        public string Phone { get; set; }
        public string CorpName { get; set; }
        public string SocialCreditCode { get; set; }
        public string UserStatus { get; set; }
        public string Status { get; set; }
        public string AdminPin { get; set; }
        public string SignCertInfo { get; set; }
        public string EncryptCertInfo { get; set; }

        #endregion Properties
    }





}
