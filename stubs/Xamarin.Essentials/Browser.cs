// Stand-in for Xamarin.Essentials' Browser and Launcher: a URL handed to the browser or to
// another app goes to the phone (Stubs.Device.Phone.OpenUrl; the launcher prints `[browser] URL`).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred
    }

    public enum BrowserTitleMode
    {
        Show
    }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }
        public BrowserTitleMode TitleMode { get; set; }
        public System.Drawing.Color? PreferredToolbarColor { get; set; }
        public System.Drawing.Color? PreferredControlColor { get; set; }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri)
        {
            Stubs.Device.Phone.OpenUrl(uri);
            return Task.CompletedTask;
        }

        public static Task<bool> OpenAsync(string uri, BrowserLaunchOptions options)
        {
            Stubs.Device.Phone.OpenUrl(uri);
            return Task.FromResult(true);
        }
    }

    public static class Launcher
    {
        public static Task<bool> TryOpenAsync(string uri)
        {
            Stubs.Device.Phone.OpenUrl(uri);
            return Task.FromResult(true);
        }
    }
}
