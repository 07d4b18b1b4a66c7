using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Server;
using SQLite;
using Xunit.Sdk;

// Test classes run side by side (a phone each); what changes the platform for every phone (the app
// version) runs alone, after them.
[assembly: Xunit.CollectionBehavior(MaxParallelThreads = 4)]

namespace QuataNo.Tests
{
    [Xunit.CollectionDefinition("alone", DisableParallelization = true)]
    public class Alone
    {
    }

    public sealed class Refused : XunitException
    {
        public Refused(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// One phone per test: the built launcher as a child process (its own data folder) against the one
    /// server stand-in of the run, started in-process. Do sends a command and returns what the phone
    /// printed for it (echo, toasts, the screen, dialogs).
    /// </summary>
    public sealed class Handset : IDisposable
    {
        static readonly Lazy<ServerHost> server = new Lazy<ServerHost>(() =>
        {
            Environment.SetEnvironmentVariable("QUATANO_SERVER_DATA", NewDir());
            return Program.Start(0);
        });
        const int Patience = 20; // looks (half a second each) before a line or text counts as missing
        static readonly object sms = new object();
        static readonly ConcurrentDictionary<string, Lazy<string>> backups = new ConcurrentDictionary<string, Lazy<string>>();
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseProxy = false });
        static readonly string Launcher = Path.Combine(FindRoot(), "stubs/Android/Launcher/bin", new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)).Parent.Name, "net10.0/Launcher.dll");
        static readonly string Trace = Environment.GetEnvironmentVariable("QUATANO_TRACE"); // a file that gets every output

        public static ServerHost Server => server.Value;
        public readonly string Data = NewDir();
        public string Screen { get; private set; }
        Process child;
        BlockingCollection<string> lines;
        readonly StringBuilder errors = new StringBuilder();

        public Handset()
        {
            Start();
        }

        /// <summary>The app's own database on the phone.</summary>
        public SQLiteConnection Db() => new SQLiteConnection(Path.Combine(Data, "files", "QuataNo.db3"));

        /// <summary>The phone is switched off, changed (e.g. its database) and started again.</summary>
        public string Restart(Action<Handset> meanwhile = null)
        {
            Stop();
            meanwhile?.Invoke(this);
            return Start();
        }

        string Start()
        {
            var port = Server.Port.ToString();
            var psi = new ProcessStartInfo("dotnet", "\"" + Launcher + "\"")
            {
                WorkingDirectory = Data,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardInputEncoding = new UTF8Encoding(false),
                StandardOutputEncoding = Encoding.UTF8,
            };
            psi.Environment["QUATANO_DATA"] = Data;
            psi.Environment["QUATANO_PORT"] = port;
            psi.Environment["QUATANO_SERVER"] = "127.0.0.1:" + port;
            psi.Environment["http_proxy"] = psi.Environment["HTTP_PROXY"] = "http://127.0.0.1:" + port;
            psi.Environment["https_proxy"] = psi.Environment["HTTPS_PROXY"] = "http://127.0.0.1:" + port;
            psi.Environment["SSL_CERT_FILE"] = Server.CertFile;
            psi.Environment["DOTNET_NOLOGO"] = "1";
            child = Process.Start(psi);
            var output = lines = new BlockingCollection<string>();
            var reader = child.StandardOutput;
            new System.Threading.Thread(() =>
            {
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    output.Add(line);
                }
                output.CompleteAdding();
            }) { IsBackground = true }.Start();
            child.ErrorDataReceived += (s, e) =>
            {
                lock (errors)
                {
                    errors.AppendLine(e.Data);
                }
            };
            child.BeginErrorReadLine();
            Do(null);
            for (int i = 0; Screen.Contains("== TutorialPage") && i < Patience; i++) // the splash, until it routes
            {
                Do("wait 0.5");
            }
            return Screen;
        }

        /// <summary>
        /// Sends launcher commands (one a line; null: none) and returns what the phone printed after them.
        /// The launcher echoes each command, settles the app, then prints the screen ("== Page ==" and its
        /// lines) in one write: the output ends when nothing more comes shortly after the last one's header.
        /// A launcher complaint ("(no element 9)") fails the test; a tab bar not there yet is waited for.
        /// </summary>
        public string Do(string command)
        {
            for (int i = 0; ; i++)
            {
                try
                {
                    return Send(command);
                }
                catch (Refused) when (command?.StartsWith("tab ") == true && i < Patience)
                {
                    Send("wait 0.5");
                }
            }
        }

        string Send(string command)
        {
            int left = 0;
            if (command != null)
            {
                child.StandardInput.Write(command + "\n");
                child.StandardInput.Flush();
                left = command.Split('\n').Length;
            }
            var text = new StringBuilder();
            for (bool shown = false; ;)
            {
                if (!lines.TryTake(out var line, shown ? 200 : 90000))
                {
                    if (!shown)
                    {
                        lock (errors)
                        {
                            throw new XunitException($"the phone showed no screen after '{command}':\n{text}\n{errors}");
                        }
                    }
                    Screen = text.ToString();
                    if (Trace != null)
                    {
                        lock (Trace)
                        {
                            File.AppendAllText(Trace, $"[{Path.GetFileName(Data)}]\n{Screen}");
                        }
                    }
                    var complaint = Regex.Match(Screen, @"^\((?!no page\)).*\)$", RegexOptions.Multiline);
                    return complaint.Success ? throw new Refused($"the phone refused '{command}' {complaint.Value}:\n{Screen}") : Screen;
                }
                text.AppendLine(line);
                if (line.StartsWith("> "))
                {
                    left--;
                    shown = false;
                }
                else
                {
                    shown |= left <= 0 && (line.StartsWith("== ") || line == "(no page)");
                }
            }
        }

        /// <summary>
        /// The number of the first screen line that is the text (as a label, [button] or tap:), else (unless
        /// exact) contains it. The launcher prints the screen once the app has been idle for half a second,
        /// so a page still waiting for the server may come later: then the phone is watched a while longer.
        /// </summary>
        public int Line(string text, bool exact = false)
        {
            for (int i = 0; ; i++)
            {
                var rows = Regex.Matches(Screen, @"^ *(\d+) (.*)$", RegexOptions.Multiline).Cast<Match>().ToList();
                var row = rows.FirstOrDefault(m => Regex.Replace(m.Groups[2].Value.Trim(), @"^(?:tap: |\[)(.*?)\]?$", "$1") == text)
                    ?? (exact ? null : rows.FirstOrDefault(m => m.Groups[2].Value.Contains(text)));
                if (row != null)
                {
                    return int.Parse(row.Groups[1].Value);
                }
                if (i == Patience)
                {
                    throw new XunitException($"no line with '{text}' on the screen:\n{Screen}");
                }
                Do("wait 0.5");
            }
        }

        /// <summary>Asserts that the phone shows the text (a line, a toast, a dialog) now or within a few seconds.</summary>
        public string Has(string text)
        {
            for (int i = 0; !Screen.Contains(text); i++)
            {
                if (i == Patience)
                {
                    throw new XunitException($"'{text}' is not shown:\n{Screen}");
                }
                Do("wait 0.5");
            }
            return Screen;
        }

        /// <summary>
        /// tap / type / pick on the line with the text. A screen printed before the app finished may have
        /// shown lines that are gone (the launcher refuses the number): then it is looked at again once.
        /// </summary>
        string Act(string verb, string text, string rest)
        {
            try
            {
                return Do($"{verb} {Line(text)}{rest}");
            }
            catch (Refused)
            {
                Do("show");
                return Do($"{verb} {Line(text)}{rest}");
            }
        }

        public string Tap(string text) => Act("tap", text, "");

        public string Type(string label, string value) => Act("type", label, " " + value);

        public string Pick(string label, int index) => Act("pick", label, " " + index);

        public string Answer(string text) => Do("answer " + text);

        /// <summary>The PIN pad: one tap per digit.</summary>
        public string Pin(string pin) => Do(string.Join("\n", pin.Select(d => "tap " + Line(d.ToString(), true))));

        /// <summary>
        /// SMS sign-in through LoginSMSPage: phone, code (the server's SMS), agreement ticked, login. Reopened
        /// (as a user would; it also stops the code button's countdown), the phone comes from the backup of
        /// the first phone that signed in with that number in this run.
        /// </summary>
        public string Login(string phone = "13800138001", bool reopen = true) => reopen ? From("login " + phone, h => h.Login(phone, false)) : SignIn(phone);

        string SignIn(string phone)
        {
            lock (sms) // one code per phone number on the server: one sign-in at a time
            {
                var old = Server.LastSms(phone);
                Type("请输入手机号码", phone);
                Tap("获取验证码");
                string code;
                for (var end = DateTime.Now.AddSeconds(20); (code = Server.LastSms(phone)) == null || code == old; System.Threading.Thread.Sleep(100))
                {
                    if (DateTime.Now > end)
                    {
                        throw new XunitException("no SMS code was sent:\n" + Screen);
                    }
                }
                Type("请输入验证码", code);
                Tap("登 录");
                return Has("== NewMainPage");
            }
        }

        /// <summary>
        /// Brings the phone to where the steps leave it, then reopens it. The first phone of the run to ask
        /// for a name does the steps through the UI and is backed up (its data folder: database and the
        /// certificate SDK's store); later ones are restored from that backup, as a phone from a backup is.
        /// </summary>
        public string From(string name, Action<Handset> steps)
        {
            bool done = false;
            var backup = backups.GetOrAdd(name, _ => new Lazy<string>(() =>
            {
                steps(this);
                Stop();
                done = true;
                return Copy(Data, NewDir());
            })).Value;
            return Restart(h =>
            {
                if (!done)
                {
                    Directory.Delete(Data, true);
                    Copy(backup, Data);
                }
            });
        }

        static string Copy(string from, string to)
        {
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            return to;
        }

        /// <summary>首页▸切换企业: picks the company and confirms, back on the dashboard.</summary>
        public string SwitchCompany(string corpName)
        {
            Tap("切换企业");
            Tap(corpName);
            Answer("确定");
            Has("公司已切换为");
            return Do("back");
        }

        /// <summary>首页▸扫一扫 with the camera on a QR code the platform issued (operator/qr?QUERY).</summary>
        public string Scan(string query)
        {
            Tap("扫一扫");
            Has("== ZXingCustomScanPage");
            return Do("scan " + Qr(query));
        }

        /// <summary>Activation (QR 1) with a PIN, then the certificate's download (with that PIN); back on the dashboard.</summary>
        public string Activate(string certUserId, string pin = "123456")
        {
            Scan("type=1&cert=" + certUserId);
            Pin(pin);
            Tap("下 载 证 书");
            Has("[alert]");
            Answer("知道了");
            Has("下载证书成功");
            return Has("== NewMainPage"); // the page closes once all is kept and reported
        }

        /// <summary>Asserts that the platform's state comes to meet the condition (checked under its lock) within a few seconds.</summary>
        public static void Eventually(Func<State, bool> condition, string what)
        {
            for (var end = DateTime.Now.AddSeconds(Patience / 2.0); ; System.Threading.Thread.Sleep(100))
            {
                lock (Server.State)
                {
                    if (condition(Server.State))
                    {
                        return;
                    }
                }
                if (DateTime.Now > end)
                {
                    throw new XunitException("the platform never got: " + what);
                }
            }
        }

        /// <summary>The platform staff's console: GET /operator/PATH, its JSON reply.</summary>
        public static JObject Operator(string path) => JObject.Parse(http.GetStringAsync($"http://127.0.0.1:{Server.Port}/operator/{path}").Result);

        /// <summary>A QR code the platform prints (operator/qr), as the camera should read it.</summary>
        public static string Qr(string query) => (string)Operator("qr?" + query)["data"]["qr"];

        void Stop()
        {
            if (child == null)
            {
                return;
            }
            try
            {
                child.Kill(true);
                child.WaitForExit(10000);
            }
            catch (InvalidOperationException)
            {
            }
            child.Dispose();
            child = null;
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(Data, true);
        }

        static string NewDir() => Directory.CreateDirectory(Path.Combine(Run.Value, Guid.NewGuid().ToString("N").Substring(0, 8))).FullName;

        /// <summary>The run's folder (phones, backups, the server's files), removed when the run ends.</summary>
        static readonly Lazy<string> Run = new Lazy<string>(() =>
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "quatano-tests-" + Environment.ProcessId)).FullName;
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                try
                {
                    Directory.Delete(dir, true);
                }
                catch (IOException)
                {
                }
            };
            return dir;
        });

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "QuataNo.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }
    }
}
