// Stand-in for the phone itself: its data folder, its camera, gallery and file picker, its
// browser and its toasts. The launcher (stubs/Android/Launcher) is the phone's screen and finger
// and answers these; the device plug-in stand-ins (Plugin.Media, Plugin.FilePicker,
// Xamarin.Essentials, Mono.Android's Toast) ask them. Tests set them the same way.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Stubs.Device
{
    public static class Phone
    {
        /// <summary>The app's private data folder (QUATANO_DATA, else .phone under the working folder).</summary>
        public static string DataDir = Path.GetFullPath(Environment.GetEnvironmentVariable("QUATANO_DATA") ?? ".phone");

        /// <summary>The file the user takes or picks (camera, gallery, file picker); null when cancelled.</summary>
        public static Func<string, Task<string>> PickFile = what => Task.FromResult<string>(null);

        /// <summary>A URL handed to the browser or to another app.</summary>
        public static Action<string> OpenUrl = url => Console.WriteLine("[browser] " + url);

        /// <summary>A toast on the screen.</summary>
        public static Action<string> Toast = text => Console.WriteLine("[toast] " + text);
    }
}
