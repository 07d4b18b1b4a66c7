/*
 * Plain data holder for one guarantee product: its issuer, description, app id, logo and promotion
 * text, with no behavior.
 */
namespace QuataNo.Models.ApiEntity
{
    /// <summary>
    /// 保函产品（出函机构）
    /// </summary>
    public class GuaranteeProductEntity
    {
        public string Servicer { get; set; }

        public string Description { get; set; }

        public string APPID { get; set; }

        public string ProductLogo { get; set; }

        public string Promotion { get; set; }
    }
}
