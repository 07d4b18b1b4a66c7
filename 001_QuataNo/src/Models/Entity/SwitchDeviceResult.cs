/*
 * Pairs a uuid with QR code text for a device switch.
 */
namespace QuataNo.Models.Entity
{
    public class SwitchDeviceResult
    {
        public string uuid { get; set; }

        public string qrCode { get; set; }
    }
}
