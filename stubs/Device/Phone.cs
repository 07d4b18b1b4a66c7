// Stand-in for the phone itself: its data folder, its camera, gallery and file picker, its
// browser, its toasts and its network switch. The launcher (stubs/Android/Launcher) is the phone's
// screen and finger and answers these; the device plug-in stand-ins (Plugin.Media, Plugin.FilePicker,
// Xamarin.Essentials, Mono.Android's Toast and ConnectivityManager) ask them. Tests set them the same way.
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

        /// <summary>The phone's Wi-Fi and mobile data are switched on (the launcher's network on / off).</summary>
        public static bool Online = true;

        /// <summary>A toast on the screen.</summary>
        public static Action<string> Toast = text => Console.WriteLine("[toast] " + text);
    }
}
