// Stand-in for Xamarin.Forms.Platform.Android's Forms.Init: it sets Device.PlatformServices (the
// phone's main thread, timers, sizes, storage, browser), the device info and the system styles,
// and registers the [assembly: ExportRenderer] and [assembly: Dependency] classes as Forms does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            if (IsInitialized)
            {
                return;
            }
            Device.PlatformServices = new AndroidPlatformServices(activity.GetType().Assembly);
            Device.Info = new AndroidDeviceInfo();
            // The idiom is always Phone here; Forms picks it from the device's UI mode and
            // smallest screen width, so tablets and TVs get their own idiom.
            Device.SetIdiom(TargetIdiom.Phone);
            // Always left to right here; Forms takes the direction from the configuration's layout
            // direction, so right-to-left locales are not mirrored.
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new ResourcesProvider());
            // Scans Device.GetAssemblies() for the renderers and hands them to DependencyService.Initialize.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>The main thread is the one that called Forms.Init (the launcher's, with its SynchronizationContext).</summary>
    internal sealed class AndroidPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        static readonly HashSet<Timer> timers = new HashSet<Timer>();
        readonly SynchronizationContext main = SynchronizationContext.Current ?? new SynchronizationContext();
        readonly int mainThread = Environment.CurrentManagedThreadId;
        readonly Assembly app;
        Assembly[] assemblies;

        public AndroidPlatformServices(Assembly app)
        {
            this.app = app;
        }

        public bool IsInvokeRequired => Environment.CurrentManagedThreadId != mainThread;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always Light here, whatever the system setting; Forms reads the night bits of the
        /// configuration's UI mode and can answer Dark.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => main.Post(_ => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => main.Post(__ =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    lock (timers) timers.Remove(timer);
                    timer.Dispose();
                }
            }, null));
            lock (timers) timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public Ticker CreateTicker() => new AndroidTicker();

        /// <summary>The APK's assemblies: the app's and everything it references, as Android loads them all.</summary>
        public Assembly[] GetAssemblies()
        {
            if (assemblies == null)
            {
                var found = new Dictionary<string, Assembly>();
                var todo = new Stack<Assembly>(new[] { Assembly.GetEntryAssembly(), app, GetType().Assembly }.Where(a => a != null));
                while (todo.Count > 0)
                {
                    var a = todo.Pop();
                    if (!found.TryAdd(a.GetName().Name, a))
                    {
                        continue;
                    }
                    foreach (var r in a.GetReferencedAssemblies())
                    {
                        if (found.ContainsKey(r.Name) || r.Name.StartsWith("System") || r.Name.StartsWith("Microsoft") || r.Name == "netstandard" || r.Name == "mscorlib")
                        {
                            continue;
                        }
                        try
                        {
                            todo.Push(Assembly.Load(r));
                        }
                        catch (FileNotFoundException)
                        {
                        }
                    }
                }
                assemblies = found.Values.ToArray();
            }
            return assemblies;
        }

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

        /// <summary>Android's text sizes in dp.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            // Fixed numbers here, and targetElementType and useOldSizes are ignored; Forms
            // measures the Micro to Large sizes from the theme's text appearances and gives
            // buttons their own default size. Default and Small both fall through to 14.
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 96;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default here; Forms maps the names of Android's system colors to
        /// their values.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);

        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();

        public void OpenUriAction(Uri uri) => Stubs.Device.Phone.OpenUrl(uri.OriginalString);

        public void QuitApplication() => Environment.Exit(0);

        /// <summary>Nothing is measured natively here.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    }

    /// <summary>Nothing is drawn here, so animations jump to their end as with animations switched off.</summary>
    internal sealed class AndroidTicker : Ticker
    {
        public override bool SystemEnabled => false;

        protected override void EnableTimer()
        {
        }

        protected override void DisableTimer()
        {
        }
    }

    /// <summary>A 360 x 640 dp phone at density 3.</summary>
    internal sealed class AndroidDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    /// <summary>The Device.Styles the theme gives labels.</summary>
    internal sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var d = new ResourceDictionary();
            void Add(string key, double size) => d[key] = new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            Add(Device.Styles.TitleStyleKey, 24);
            Add(Device.Styles.SubtitleStyleKey, 16);
            Add(Device.Styles.BodyStyleKey, 14);
            Add(Device.Styles.CaptionStyleKey, 12);
            Add(Device.Styles.ListItemTextStyleKey, 16);
            Add(Device.Styles.ListItemDetailTextStyleKey, 14);
            return d;
        }
    }

    /// <summary>The app's private files, under the phone's data folder.</summary>
    internal sealed class AppStorage : IIsolatedStorageFile
    {
        static string Full(string path) => Path.Combine(Stubs.Device.Phone.DataDir, "files", path);

        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Full(path)));
            return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
