// Stand-in for Android starting the app and for the person holding the phone: it loads the SDK's
// Java side, creates QuataNo.Droid.MainActivity and calls its OnCreate on the main thread, then
// reads commands (keyboard or pipe) and prints the screen after each one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Rg.Plugins.Popup.Services;
using Stubs.Device;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.QrCode;

namespace Launcher
{
    /// <summary>
    /// Drives the app from text commands, standing in for a phone and its user. Main makes the
    /// MainLoop the synchronization context, wires the Phone callbacks and the Xamarin.Forms dialog
    /// messages to local handlers, and posts the activity's creation to the loop. After that its
    /// own thread only runs loop items until quit is set. A background thread reads input lines and
    /// posts each one as a Command, then waits on the next semaphore, so each command settles and
    /// prints before the next line is read. Open dialogs wait in the dialogs list and the file
    /// picker in the picking task until answer, back or file completes them.
    /// </summary>
    internal static class Program
    {
        const string Help = "commands: tap N | type N TEXT | pick N I | tab N | back | answer TEXT | scan TEXT | file PATH | link URI | network on|off | wait S | show | quit";
        static readonly object console = new object();
        static readonly MainLoop loop = new MainLoop();
        static readonly Screen screen = new Screen();
        static readonly List<object> dialogs = new List<object>();
        static TaskCompletionSource<string> picking;
        static string pickingWhat;
        static readonly SemaphoreSlim next = new SemaphoreSlim(0);
        static bool quit;
        static Android.App.Activity activity;

        public static void Say(string text)
        {
            lock (console)
            {
                Console.WriteLine(text);
            }
        }

        static int Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Console.InputEncoding = Encoding.UTF8;
            SynchronizationContext.SetSynchronizationContext(loop);
            Phone.Toast = text => Say("[toast] " + text);
            Phone.OpenUrl = url => Say("[browser] " + url);
            Phone.PickFile = what => Run(() =>
            {
                picking?.TrySetResult(null);
                picking = new TaskCompletionSource<string>();
                pickingWhat = what;
                return picking.Task;
            });
            // Xamarin.Forms' Page.DisplayAlert / DisplayActionSheet / DisplayPromptAsync send these.
            MessagingCenter.Subscribe<Page, AlertArguments>(dialogs, "Xamarin.SendAlert", (p, a) => Open(a));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(dialogs, "Xamarin.ShowActionSheet", (p, a) => Open(a));
            MessagingCenter.Subscribe<Page, PromptArguments>(dialogs, "Xamarin.SendPrompt", (p, a) => Open(a));

            CertSdk.SdkLibrary.Load();
            loop.Post(_ =>
            {
                activity = new QuataNo.Droid.MainActivity();
                typeof(Android.App.Activity).GetMethod("OnCreate", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(activity, new object[] { null });
            }, null);
            loop.Idle = screen.UpdateAppearing;
            loop.Settle();
            Show();

            var echo = Console.IsInputRedirected;
            new Thread(() =>
            {
                string line;
                while (!quit && (line = Console.ReadLine()) != null)
                {
                    var command = line.Trim();
                    if (command == "" || command.StartsWith("#"))
                    {
                        continue;
                    }
                    loop.Post(_ => Command(command, echo), null);
                    next.Wait();
                }
                loop.Post(_ => quit = true, null);
            }) { IsBackground = true }.Start();
            while (!quit)
            {
                loop.RunOne(Timeout.Infinite);
            }
            // The app's own threads (sockets, timers) end with the phone.
            Environment.Exit(0);
            return 0;
        }

        static void Open(object dialog) => loop.Post(_ => dialogs.Add(dialog), null);

        static T Run<T>(Func<T> f)
        {
            T result = default;
            loop.Send(_ => result = f(), null);
            return result;
        }

        static void Show()
        {
            var text = new StringBuilder(screen.Render());
            foreach (var d in dialogs)
            {
                switch (d)
                {
                    case AlertArguments a:
                        text.Append($"[alert] {Titled(a.Title, a.Message)} ({string.Join(" / ", new[] { a.Accept, a.Cancel }.Where(b => b != null))})\n");
                        break;
                    case ActionSheetArguments s:
                        text.Append($"[sheet] {Titled(s.Title, string.Join(" | ", new[] { s.Destruction }.Concat(s.Buttons ?? new string[0]).Where(b => b != null)))} ({s.Cancel})\n");
                        break;
                    case PromptArguments p:
                        text.Append($"[prompt] {Titled(p.Title, p.Message)} ({p.Placeholder}) ({p.Accept} / {p.Cancel})\n");
                        break;
                }
            }
            if (picking != null)
            {
                text.Append($"[picker] {pickingWhat}: file PATH, or back\n");
            }
            lock (console)
            {
                Console.Write(text);
            }
        }

        static string Titled(string title, string text) => string.IsNullOrEmpty(title) ? text : title + ": " + text;

        static void Command(string line, bool echo)
        {
            if (echo)
            {
                Say("> " + line);
            }
            var parts = line.Split(' ', 2);
            var arg = parts.Length > 1 ? parts[1].Trim() : "";
            bool show = true;
            try
            {
                switch (parts[0].ToLowerInvariant())
                {
                    case "tap":
                        screen.Tap(Number(arg));
                        break;
                    case "type":
                        var t = arg.Split(' ', 2);
                        screen.Type(Number(t[0]), t.Length > 1 ? t[1] : "");
                        break;
                    case "pick":
                        var p = arg.Split(' ');
                        screen.Pick(Number(p[0]), Number(p.Length > 1 ? p[1] : ""));
                        break;
                    case "tab":
                        var tabs = screen.Tabs();
                        int n = Number(arg);
                        if (n < 1 || n > tabs.Count)
                        {
                            throw new ArgumentException($"no tab {n}");
                        }
                        tabs[n - 1].Select();
                        break;
                    case "back":
                        Back();
                        break;
                    case "answer":
                        Answer(arg);
                        break;
                    case "scan":
                        Scan(arg);
                        break;
                    case "file":
                        if (picking == null)
                        {
                            throw new ArgumentException("no picker is open");
                        }
                        if (!File.Exists(arg))
                        {
                            throw new ArgumentException("no such file: " + arg);
                        }
                        Picked(Path.GetFullPath(arg));
                        break;
                    case "link":
                        Link(arg);
                        break;
                    case "network":
                        if (arg != "on" && arg != "off")
                        {
                            throw new ArgumentException("network on or network off");
                        }
                        Phone.Online = arg == "on";
                        break;
                    case "wait":
                        loop.RunFor(TimeSpan.FromSeconds(double.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)));
                        break;
                    case "show":
                        break;
                    case "quit":
                        quit = true;
                        show = false;
                        break;
                    default:
                        Say(Help);
                        show = false;
                        break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is UriFormatException)
            {
                Say("(" + e.Message + ")");
            }
            catch (Exception e)
            {
                MainLoop.Crash(e);
            }
            finally
            {
                if (!quit)
                {
                    loop.Settle();
                }
                // A finished activity is the app closing itself (IVersionManager.CloseApp).
                if (activity.IsFinishing && !quit)
                {
                    Say("[app closed]");
                    quit = true;
                    show = false;
                }
                if (show)
                {
                    Show();
                }
                next.Release();
            }
        }

        static int Number(string s) => int.TryParse(s, out var n) ? n : throw new ArgumentException("a number is needed: " + s);

        static void Picked(string path)
        {
            var p = picking;
            picking = null;
            p.TrySetResult(path);
        }

        /// <summary>Android's back key: closes the picker or dialog on top, else the popup, modal or page.</summary>
        static void Back()
        {
            if (picking != null)
            {
                Picked(null);
            }
            else if (dialogs.Count > 0)
            {
                var d = dialogs[dialogs.Count - 1];
                dialogs.RemoveAt(dialogs.Count - 1);
                (d as AlertArguments)?.SetResult(false);
                (d as ActionSheetArguments)?.SetResult(null);
                (d as PromptArguments)?.SetResult(null);
            }
            else if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                var popup = PopupNavigation.Instance.PopupStack.Last();
                if (!popup.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.PopAsync();
                }
            }
            else
            {
                var main = Application.Current.MainPage;
                var modal = main.Navigation.ModalStack;
                if (modal.Count > 0)
                {
                    if (!modal.Last().SendBackButtonPressed())
                    {
                        main.Navigation.PopModalAsync();
                    }
                }
                else if (!main.SendBackButtonPressed())
                {
                    // On Android, a back press the app leaves unhandled closes the activity; here
                    // a note is printed and the activity stays.
                    Say("(back: nothing to go back to)");
                }
            }
        }

        static void Answer(string text)
        {
            if (dialogs.Count == 0)
            {
                throw new ArgumentException("no dialog is open");
            }
            var d = dialogs[dialogs.Count - 1];
            switch (d)
            {
                case AlertArguments a:
                    bool accept = a.Accept != null && string.Equals(text, a.Accept, StringComparison.OrdinalIgnoreCase);
                    if (!accept && a.Accept != null && !string.Equals(text, a.Cancel, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new ArgumentException($"answer {a.Accept} or {a.Cancel}");
                    }
                    dialogs.Remove(d);
                    a.SetResult(accept);
                    break;
                case ActionSheetArguments s:
                    var choice = new[] { s.Destruction, s.Cancel }.Concat(s.Buttons ?? new string[0]).FirstOrDefault(b => b != null && string.Equals(b, text, StringComparison.OrdinalIgnoreCase));
                    if (choice == null)
                    {
                        throw new ArgumentException("answer one of the buttons");
                    }
                    dialogs.Remove(d);
                    s.SetResult(choice);
                    break;
                case PromptArguments p:
                    dialogs.Remove(d);
                    p.SetResult(p.MaxLength >= 0 && text.Length > p.MaxLength ? text.Substring(0, p.MaxLength) : text);
                    break;
            }
        }

        /// <summary>
        /// Another app (the browser) opens the URI: Android hands a VIEW intent, categories DEFAULT and
        /// BROWSABLE, to the activity only when one of its intent filters takes it.
        /// </summary>
        static void Link(string text)
        {
            var uri = new Uri(text);
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(text));
            var categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable };
            // Only the action, the DEFAULT and BROWSABLE categories, DataScheme and DataHost are
            // compared. Unlike Android, the filter's data paths, ports and MIME types are not
            // checked, so a filter that is narrower than that still takes the link.
            if (!activity.GetType().GetCustomAttributes<Android.App.IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)
                && categories.All(c => f.Categories?.Contains(c) == true)
                && string.Equals(f.DataScheme, uri.Scheme, StringComparison.OrdinalIgnoreCase)
                && (f.DataHost == null || string.Equals(f.DataHost, uri.Host, StringComparison.OrdinalIgnoreCase))))
            {
                Say("[link] no app opens " + text);
                return;
            }
            typeof(Android.App.Activity).GetMethod("OnNewIntent", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(activity, new object[] { intent });
        }

        /// <summary>
        /// The camera sees TEXT as a QR code: 8-bit grey frames handed to the page that previews frames, one for each
        /// quarter turn of the phone (a few codes are read in one turn only; the page ignores frames once it has read one).
        /// </summary>
        static void Scan(string text)
        {
            var target = screen.Visible().AsEnumerable().Reverse().Select(p => (Page: p, Method: p.GetType().GetMethod("OnPreviewFrame", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(byte[]), typeof(int), typeof(int) }, null)))
                .FirstOrDefault(t => t.Method != null);
            if (target.Page == null)
            {
                throw new ArgumentException("no camera is open");
            }
            var hints = new Dictionary<ZXing.EncodeHintType, object> { [ZXing.EncodeHintType.CHARACTER_SET] = "UTF-8", [ZXing.EncodeHintType.MARGIN] = 4 };
            var matrix = new QRCodeWriter().encode(text, ZXing.BarcodeFormat.QR_CODE, 480, 480, hints);
            int size = matrix.Width;
            for (int turn = 0; turn < 4; turn++)
            {
                var frame = new byte[size * size];
                for (int y = 0; y < size; y++)
                {
                    for (int x = 0; x < size; x++)
                    {
                        var (mx, my) = turn switch { 0 => (x, y), 1 => (y, size - 1 - x), 2 => (size - 1 - x, size - 1 - y), _ => (size - 1 - y, x) };
                        frame[y * size + x] = matrix[mx, my] ? (byte)0 : (byte)255;
                    }
                }
                target.Method.Invoke(target.Page, new object[] { frame, size, size });
            }
        }
    }
}
