/*
 * An image format enum and a contract to open the camera or gallery, with an optional image id.
 */
namespace QuataNo.Services
{
    public enum FileFormatEnum
    {
        PNG = 0,
        JPEG = 1
    }
    public interface ICameraService
    {
        void LaunchCamera(FileFormatEnum imageType,string imageId = null);
        void LaunchGallery(FileFormatEnum imageType, string imageId = null);
    }
}
