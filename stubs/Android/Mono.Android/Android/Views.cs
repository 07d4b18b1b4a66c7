// Stand-in for Mono.Android's Android.Views, Android.Widget, Android.Graphics and Android.Util:
// the views the renderers configure (nothing draws natively here), toasts to the phone's
// screen (Stubs.Device.Phone.Toast), fonts from the assets, and the log.
using System;
using System.IO;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Top = 0x30,
        Bottom = 0x50,
        Left = 0x03,
        Right = 0x05,
        CenterVertical = 0x10,
        CenterHorizontal = 0x01,
        Center = 0x11,
        Start = 0x800003,
        End = 0x800005,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
        LayoutStable = 0x100,
        LayoutHideNavigation = 0x200,
        LayoutFullscreen = 0x400,
        LightStatusBar = 0x2000,
    }

    [Flags]
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public StatusBarVisibility SystemUiVisibility { get; set; }
        public Android.Graphics.Drawables.Drawable Background { get; private set; }
        public (int Left, int Top, int Right, int Bottom) Padding { get; private set; }

        public void SetBackground(Android.Graphics.Drawables.Drawable background) => Background = background;

        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);
    }

    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        public View DecorView { get; } = new View(Android.App.Application.Context);
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();
        public int StatusBarColor { get; set; }
    }

    [Register("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        public int Flags { get; set; }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    [Register("android/widget/Toast", DoNotGenerateAcw = true)]
    public class Toast : Java.Lang.Object
    {
        string text;

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text, Duration = duration };

        public void SetText(string s) => text = s;

        /// <summary>
        /// Only the text is passed on, so Duration has no effect and short and long toasts look the
        /// same here.
        /// </summary>
        public void Show() => Stubs.Device.Phone.Toast(text);
    }

    [Register("android/widget/TextView", DoNotGenerateAcw = true)]
    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }
        public Android.Graphics.Typeface Typeface { get; set; }
        public Android.Views.GravityFlags Gravity { get; set; }
    }

    [Register("android/widget/EditText", DoNotGenerateAcw = true)]
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    [Register("android/widget/Button", DoNotGenerateAcw = true)]
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }
}

namespace Android.Graphics
{
    [Register("android/graphics/Typeface", DoNotGenerateAcw = true)]
    public class Typeface : Java.Lang.Object
    {
        Typeface(string path)
        {
            Path = path;
        }

        /// <summary>The font file behind this typeface.</summary>
        public string Path { get; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            var file = mgr.PathOf(path);
            if (!File.Exists(file))
                throw new Java.Lang.RuntimeException("Font asset not found " + path);
            return new Typeface(file);
        }
    }
}

namespace Android.Graphics.Drawables
{
    [Register("android/graphics/drawable/Drawable", DoNotGenerateAcw = true)]
    public abstract class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Util
{
    /// <summary>logcat: a file in the phone's data folder, not the screen.</summary>
    public static class Log
    {
        static readonly object gate = new object();

        static int Write(char level, string tag, string msg)
        {
            lock (gate)
            {
                Directory.CreateDirectory(Stubs.Device.Phone.DataDir);
                File.AppendAllText(System.IO.Path.Combine(Stubs.Device.Phone.DataDir, "logcat.txt"), $"{DateTime.Now:MM-dd HH:mm:ss.fff} {level}/{tag}: {msg}{Environment.NewLine}");
            }
            // Returns 0 after writing to the file, whereas Android's Log methods return the number
            // of bytes written to the log.
            return 0;
        }

        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Info(string tag, string msg) => Write('I', tag, msg);
        public static int Warn(string tag, string msg) => Write('W', tag, msg);
        public static int Error(string tag, string msg) => Write('E', tag, msg);
    }
}

namespace Android.Renderscripts
{
    /// <summary>Only so that a stray using line resolves.</summary>
    internal static class Placeholder
    {
    }
}

namespace ZXing.Mobile
{
    /// <summary>Only so that a stray using line resolves.</summary>
    internal static class Placeholder
    {
    }
}
