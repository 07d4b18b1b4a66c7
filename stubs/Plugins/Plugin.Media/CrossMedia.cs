// Stand-in for Plugin.Media (CrossMedia): the phone's camera and gallery. Taking or picking a
// photo or video answers with the file the phone gives (Stubs.Device.Phone.PickFile, the
// launcher's `file PATH`); a cancelled pick answers null.
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Stubs.Device;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Medium,
        Large
    }

    public enum VideoQuality
    {
        Low,
        Medium
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public PhotoSize PhotoSize { get; set; }
    }

    public class StoreVideoOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public VideoQuality Quality { get; set; }
        public long DesiredSize { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }
    }
}

namespace Plugin.Media
{
    public class MediaImplementation
    {
        public bool IsCameraAvailable => true;
        public bool IsTakePhotoSupported => true;
        public bool IsPickPhotoSupported => true;
        public bool IsTakeVideoSupported => true;
        public bool IsPickVideoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The options are ignored: the phone's file comes back as it is, not saved under Directory
        /// and Name or resized by PhotoSize as Plugin.Media does.
        /// </summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            return Pick("photo");
        }

        /// <summary>
        /// Gives at most one file, where Plugin.Media's picker can return several.
        /// </summary>
        public async Task<List<MediaFile>> PickPhotosAsync(PickMediaOptions options)
        {
            var file = await Pick("photo");
            return file == null ? null : new List<MediaFile> { file };
        }

        public Task<MediaFile> TakeVideoAsync(StoreVideoOptions options)
        {
            return Pick("video");
        }

        public Task<MediaFile> PickVideoAsync()
        {
            return Pick("video");
        }

        private static async Task<MediaFile> Pick(string what)
        {
            string path = await Phone.PickFile(what);
            return path == null ? null : new MediaFile(path);
        }
    }

    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }
}
