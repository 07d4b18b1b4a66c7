/*
 * A plain data class with no logic, carrying an operation result, a seal type, dyStr, a user id
 * and a QR code string.
 */
using QuataNo.Models.Entity;

namespace QuataNo.Services.Scan
{
    public class QRCodeNtt
    {
        /// <summary>
        /// 操作是否成功
        /// </summary>
        public OptResult optResult { get; set; }
        /// <summary>
        /// 签章类型
        /// </summary>
        public string type { get; set; }
        public string dyStr { get; set; }
        public string userId { get; set; }
        public string qrCode { get; set; }
    }
}
