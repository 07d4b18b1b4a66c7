// Stand-in for Mono.Android's Android.Content, Android.App and Android.OS: the context, the
// activity and its window, intents (a VIEW intent opens the phone's browser or the other app),
// the app's assets and files folder.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual Res.AssetManager Assets => Res.AssetManager.Instance;

        public virtual Java.IO.File FilesDir
        {
            get
            {
                var dir = Path.Combine(Stubs.Device.Phone.DataDir, "files");
                Directory.CreateDirectory(dir);
                return new Java.IO.File(dir);
            }
        }

        public virtual string PackageName => "com.quatano.app";

        /// <summary>Android finds the app for the intent: a VIEW of a URL goes to the browser / the other app.</summary>
        public virtual void StartActivity(Intent intent)
        {
            if (intent.Action == Intent.ActionView && intent.Data != null)
                Stubs.Device.Phone.OpenUrl(intent.Data.ToString());
            else
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
        }
    }

    [Register("android/content/ContextWrapper", DoNotGenerateAcw = true)]
    public class ContextWrapper : Context
    {
    }

    [Register("android/content/ActivityNotFoundException", DoNotGenerateAcw = true)]
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    [Register("android/content/Intent", DoNotGenerateAcw = true)]
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        public Intent()
        {
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public override string ToString() => "Intent { act=" + Action + " dat=" + Data + " }";
    }
}

namespace Android.Content.Res
{
    /// <summary>The APK's assets: the Assets folder beside the running program.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Instance = new AssetManager();

        public static string Root = Path.Combine(AppContext.BaseDirectory, "Assets");

        internal string PathOf(string name) => Path.Combine(Root, name);

        public Stream Open(string fileName)
        {
            var path = PathOf(fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1,
    }
}

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Android.Content.ContextWrapper
    {
        static Android.Content.Context context;

        /// <summary>The app's context, there from the start as on Android.</summary>
        public static Android.Content.Context Context => context ??= new Application();

        public override Android.Content.Context ApplicationContext => Context;
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Android.Content.ContextWrapper
    {
        public Android.Views.Window Window { get; } = new Android.Views.Window();

        public Android.Content.Intent Intent { get; set; } = new Android.Content.Intent();

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Android.Content.Intent intent)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }

        /// <summary>
        /// Only sets IsFinishing; on Android, finishing an activity also closes it and the system
        /// goes on to call OnPause and OnDestroy, which nothing here does.
        /// </summary>
        public virtual void Finish() => IsFinishing = true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    /// <summary>The intents an activity takes (its manifest's intent-filter).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }
}

namespace Android.OS
{
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;
    }

    public enum BuildVersionCodes
    {
        /// <summary>
        /// Only string values can be stored here, unlike Android's Bundle, which also holds
        /// numbers, arrays, parcelables and other bundles.
        /// </summary>
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Fixed at API 30 and release "11" here, whereas on a device both report the Android
            /// version that is actually running.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
            public static string Release => "11";
        }
    }
}

namespace Java.IO
{
    [Register("java/io/FileNotFoundException", DoNotGenerateAcw = true)]
    public class FileNotFoundException : Java.Lang.Exception
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}
