/*
 * Pairs an electronic guarantee number with its bid section and key, inheriting BaseEntity for
 * local storage.
 */
namespace QuataNo.Models.ApiEntity
{
    /// <summary>
    /// 电子保函编码，本地保存（Id = KeyGuid）
    /// </summary>
    public class GuaranteeNumberEntity : BaseEntity
    {
        public string KeyGuid { get; set; }

        public string ProjectBidId { get; set; }

        public string GuaranteeNumber { get; set; }
    }
}
