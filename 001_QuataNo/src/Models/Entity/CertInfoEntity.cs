/*
 * Pairs a certificate user ID with its certificate list kept as text.
 */
namespace QuataNo.Models.Entity
{
    public class CertInfoEntity : BaseEntity
    {
        public string CertUserID { get; set; }

        public string QRCertBeanListStr { get; set; }
    }
}
