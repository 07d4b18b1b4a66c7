// Stand-in for Plugin.FilePicker (CrossFilePicker): the phone's file picker answers with the
// file the phone gives (Stubs.Device.Phone.PickFile, the launcher's `file PATH`), its name,
// path and bytes; a cancelled pick answers null.
using System.IO;
using System.Threading.Tasks;
using Plugin.FilePicker.Abstractions;
using Stubs.Device;

namespace Plugin.FilePicker.Abstractions
{
    public class FileData
    {
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public byte[] DataArray { get; set; }
    }
}

namespace Plugin.FilePicker
{
    public class FilePickerImplementation
    {
        public async Task<FileData> PickFile()
        {
            string path = await Phone.PickFile("file");
            if (path == null)
            {
                return null;
            }
            return new FileData { FileName = Path.GetFileName(path), FilePath = path, DataArray = File.ReadAllBytes(path) };
        }
    }

    public static class CrossFilePicker
    {
        public static FilePickerImplementation Current { get; } = new FilePickerImplementation();
    }
}
