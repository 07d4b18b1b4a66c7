/*
 * Contract for an asynchronous QR code scan that returns the scanned text.
 */
using System.Threading.Tasks;

namespace QuataNo.Services
{
    public interface IQrCodeScanningService
    {
        Task<string> ScanAsync();
    }
}
