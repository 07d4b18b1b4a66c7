// Stand-in for the platform's servers as the app sees them: one port on 127.0.0.1 that answers
// every base URL (app API, trading centre, short URLs, cost host, guarantee host, SMS gateway),
// the websocket, and an HTTP proxy (absolute-form requests, CONNECT tunnelled to itself; CONNECT
// host:443 to an HTTPS endpoint whose self-signed certificate for the https hosts, the trading
// centre's and the cost host's, is written as PEM to $QUATANO_CERT, default data/server.pem, for
// the phone to trust).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SMUtils;

namespace Server
{
    public class Req
    {
        public JObject B;
        public HttpContext H;
        public string Tail;

        // A field of the body, of its HBM "data", or of the query string (names case-insensitive).
        public string S(string name)
        {
            var t = B.GetValue(name, StringComparison.OrdinalIgnoreCase);
            if ((t == null || t.Type == JTokenType.Null) && B.GetValue("data", StringComparison.OrdinalIgnoreCase) is JObject d)
            {
                t = d.GetValue(name, StringComparison.OrdinalIgnoreCase);
            }
            if (t == null || t.Type == JTokenType.Null)
            {
                return H.Request.Query.TryGetValue(name, out var q) ? q.ToString() : null;
            }
            return t.Type == JTokenType.Date ? ((DateTime)t).ToString("yyyy-MM-ddTHH:mm:ss") : t.ToString();
        }

        public int I(string name) => int.TryParse(S(name), out var v) ? v : 0;
        public DateTime? D(string name) => DateTime.TryParse(S(name), out var v) ? v : (DateTime?)null;
    }

    public class Raw
    {
        public byte[] Bytes;
        public string Type;
    }

    public sealed class ServerHost : IDisposable
    {
        public int Port;
        public State State;
        public string CertFile;
        internal WebApplication App;
        internal TcpListener Front;
        internal CancellationTokenSource Cts = new CancellationTokenSource();
        internal Timer Ticker;

        public string LastSms(string phone)
        {
            lock (State)
            {
                return State.Sms.TryGetValue(phone, out var s) ? s.Code : null;
            }
        }

        public void Dispose()
        {
            Cts.Cancel();
            Ticker.Dispose();
            Front.Stop();
            App.StopAsync().Wait();
        }
    }

    public static partial class Program
    {
        public static readonly JsonSerializerSettings Json = new JsonSerializerSettings { DateFormatString = "yyyy-MM-ddTHH:mm:ss" };
        static readonly Dictionary<string, Func<Req, object>> Routes = new Dictionary<string, Func<Req, object>>(StringComparer.OrdinalIgnoreCase);
        static readonly ConcurrentDictionary<WebSocket, (string Id, string Key, SemaphoreSlim Lock)> Sockets = new ConcurrentDictionary<WebSocket, (string, string, SemaphoreSlim)>();
        static State S;
        static ServerHost Current;

        public static void Main(string[] args)
        {
            int port = int.TryParse(Environment.GetEnvironmentVariable("QUATANO_PORT"), out var p) ? p : 5080;
            var host = Start(port);
            Console.WriteLine($"[server] listening on 127.0.0.1:{host.Port}");
            host.App.WaitForShutdownAsync().Wait();
            host.Dispose();
        }

        // Starts the whole platform on 127.0.0.1:port (0 = any free port); Dispose stops it.
        public static ServerHost Start(int port)
        {
            var dir = Environment.GetEnvironmentVariable("QUATANO_SERVER_DATA") ?? Path.Combine(AppContext.BaseDirectory, "data");
            S = State.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"), dir);
            if (Routes.Count == 0)
            {
                MapBidOpen();
                MapUsers();
                MapCost();
            }
            var cert = Certificate("trading.example", "erp.example");
            var certFile = Environment.GetEnvironmentVariable("QUATANO_CERT") ?? Path.Combine(dir, "server.pem");
            File.WriteAllText(certFile, cert.ExportCertificatePem() + "\n");
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k =>
            {
                k.Limits.MaxRequestBodySize = null;
                k.ConfigureHttpsDefaults(o => o.ServerCertificate = cert);
            });
            var app = builder.Build();
            app.Urls.Add("http://127.0.0.1:0");
            app.Urls.Add("https://127.0.0.1:0");
            app.UseWebSockets();
            app.Run(Dispatch);
            app.StartAsync().Wait();
            int inner = app.Urls.Select(u => new Uri(u)).First(u => u.Scheme == "http").Port;
            int secure = app.Urls.Select(u => new Uri(u)).First(u => u.Scheme == "https").Port;
            var front = new TcpListener(IPAddress.Loopback, port);
            front.Start();
            var host = new ServerHost { Port = ((IPEndPoint)front.LocalEndpoint).Port, State = S, App = app, Front = front, CertFile = certFile };
            Current = host;
            _ = Accept(host, inner, secure);
            host.Ticker = new Timer(_ => Run(r => { S.Projects.ForEach(pr => pr.Bids.ForEach(b => Tick(pr, b))); return null; }, null), null, 1000, 1000);
            return host;
        }

        public static string LastSmsCode(string phone) => Current?.LastSms(phone);

        // A self-signed certificate (RSA 2048, SHA-256) for the hosts, each named in its subjectAltName.
        static X509Certificate2 Certificate(params string[] names)
        {
            using var rsa = RSA.Create(2048);
            var req = new CertificateRequest("CN=" + names[0], rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var san = new SubjectAlternativeNameBuilder();
            foreach (var name in names)
            {
                san.AddDnsName(name);
            }
            req.CertificateExtensions.Add(san.Build());
            return req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        }

        // The port's front: CONNECT host:443 is answered and tunnelled to the server's HTTPS endpoint,
        // any other CONNECT host:port to the server itself; anything else (origin- or absolute-form
        // requests, websockets) is piped through as is.
        static async Task Accept(ServerHost host, int inner, int secure)
        {
            while (!host.Cts.IsCancellationRequested)
            {
                TcpClient c;
                try
                {
                    c = await host.Front.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Pipe(c, inner, secure);
            }
        }

        static async Task Pipe(TcpClient c, int inner, int secure)
        {
            using (c)
            using (var k = new TcpClient())
            {
                try
                {
                    var cs = c.GetStream();
                    var buf = new byte[16384];
                    int n = await cs.ReadAsync(buf, 0, buf.Length);
                    if (n == 0)
                    {
                        return;
                    }
                    NetworkStream ks;
                    if (Encoding.ASCII.GetString(buf, 0, Math.Min(n, 8)) == "CONNECT ")
                    {
                        int end;
                        while ((end = Encoding.ASCII.GetString(buf, 0, n).IndexOf("\r\n\r\n", StringComparison.Ordinal)) < 0 && n < buf.Length)
                        {
                            int m = await cs.ReadAsync(buf, n, buf.Length - n);
                            if (m == 0)
                            {
                                return;
                            }
                            n += m;
                        }
                        var target = Encoding.ASCII.GetString(buf, 0, end).Split(' ', 3)[1];
                        // A real proxy would open the tunnel to the host it is given. Here the
                        // host part is ignored, and only a ":443" suffix picks the HTTPS endpoint
                        // over the plain one.
                        await k.ConnectAsync(IPAddress.Loopback, target.EndsWith(":443", StringComparison.Ordinal) ? secure : inner);
                        var ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n");
                        await cs.WriteAsync(ok, 0, ok.Length);
                        ks = k.GetStream();
                        await ks.WriteAsync(buf, end + 4, n - end - 4);
                    }
                    else
                    {
                        // A real proxy would forward an absolute-form request to the host in its
                        // URI. Here the bytes already read, request line included, go unchanged to
                        // this server's own HTTP endpoint.
                        await k.ConnectAsync(IPAddress.Loopback, inner);
                        ks = k.GetStream();
                        await ks.WriteAsync(buf, 0, n);
                    }
                    await Task.WhenAny(cs.CopyToAsync(ks), ks.CopyToAsync(cs));
                }
                catch (Exception)
                {
                }
            }
        }

        static async Task Dispatch(HttpContext h)
        {
            var path = h.Request.Path.Value ?? "";
            if (path.Equals("/ws", StringComparison.OrdinalIgnoreCase) && h.WebSockets.IsWebSocketRequest)
            {
                await Socket(h);
                return;
            }
            string body = await new StreamReader(h.Request.Body, Encoding.UTF8).ReadToEndAsync();
            bool enc = false;
            JObject b = new JObject();
            try
            {
                if (body.TrimStart().StartsWith("{"))
                {
                    b = JObject.Parse(body);
                    if (b.Count == 1 && b.TryGetValue("rsp", out var rsp) && (rsp.Type == JTokenType.String || rsp.Type == JTokenType.Null))
                    {
                        enc = true;
                        var plain = string.IsNullOrEmpty((string)rsp) ? "" : SM2Utils.Decrypt((string)rsp);
                        b = plain.TrimStart().StartsWith("{") ? JObject.Parse(plain) : new JObject();
                    }
                }
            }
            catch (Exception)
            {
                h.Response.StatusCode = 400;
                await h.Response.WriteAsync("{\"status\":\"400\",\"message\":\"请求格式错误\"}");
                return;
            }
            var segs = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            Func<Req, object> f = null;
            var req = new Req { B = b, H = h };
            if (segs.Length > 1 && segs[0].Equals("operator", StringComparison.OrdinalIgnoreCase))
            {
                f = r => Operator(string.Join("/", segs.Skip(1)).ToLowerInvariant(), r);
            }
            for (int i = segs.Length - 2; f == null && i >= 0; i--)
            {
                if (Routes.TryGetValue(segs[i] + "/" + segs[i + 1], out f))
                {
                    req.Tail = string.Join("/", segs.Skip(i + 2));
                }
            }
            object result;
            if (f == null)
            {
                h.Response.StatusCode = 404;
                result = Err("接口不存在");
            }
            else
            {
                result = Run(f, req);
            }
            if (result is Raw raw)
            {
                h.Response.ContentType = raw.Type;
                await h.Response.Body.WriteAsync(raw.Bytes, 0, raw.Bytes.Length);
                return;
            }
            var json = JsonConvert.SerializeObject(result, Json);
            if (enc)
            {
                json = JsonConvert.SerializeObject(new { data = SM2Utils.Encrypt(json) });
            }
            h.Response.ContentType = "application/json; charset=utf-8";
            await h.Response.WriteAsync(json);
        }

        static List<JObject> Pushes;

        // Runs a handler on the state under its lock, then sends the pushes it queued.
        static object Run(Func<Req, object> f, Req req)
        {
            object result;
            var pushes = new List<JObject>();
            lock (S)
            {
                Pushes = pushes;
                try
                {
                    result = f(req);
                }
                catch (Exception ex)
                {
                    result = Err("服务器处理异常：" + ex.Message);
                }
            }
            foreach (var m in pushes)
            {
                _ = Push(m);
            }
            return result;
        }

        // Queues a Messages JSON for the sockets whose id is userGuid (sent after the request's lock).
        static void Notify(string userGuid, int type, string text, string title, string pguid = null, string bguid = null, string messageText = null)
        {
            if (!string.IsNullOrEmpty(userGuid))
            {
                Pushes.Add(JObject.FromObject(new { MessageType = type, Text = text, MessageText = messageText ?? text, MessageTitle = title, Bguid = bguid, PGuid = pguid, UserGuid = userGuid }));
            }
        }

        static async Task Push(JObject m)
        {
            var bytes = Encoding.UTF8.GetBytes(m.ToString(Formatting.None));
            foreach (var s in Sockets.Where(x => State.Same(x.Value.Id, (string)m["UserGuid"])))
            {
                await Send(s.Key, s.Value.Lock, bytes);
            }
        }

        static async Task Send(WebSocket ws, SemaphoreSlim l, byte[] bytes)
        {
            await l.WaitAsync();
            try
            {
                await ws.SendAsync(new ArraySegment<byte>(bytes), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            catch (Exception)
            {
            }
            finally
            {
                l.Release();
            }
        }

        static async Task Socket(HttpContext h)
        {
            var ws = await h.WebSockets.AcceptWebSocketAsync();
            string id = h.Request.Query["id"], key = h.Request.Query["key"];
            Sockets[ws] = (id, key, new SemaphoreSlim(1));
            var buf = new byte[65536];
            try
            {
                while (ws.State == WebSocketState.Open)
                {
                    using var ms = new MemoryStream();
                    WebSocketReceiveResult r;
                    do
                    {
                        r = await ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);
                        ms.Write(buf, 0, r.Count);
                    }
                    while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        break;
                    }
                    if (!string.IsNullOrEmpty(key))
                    {
                        foreach (var o in Sockets.Where(x => x.Key != ws && x.Value.Key == key))
                        {
                            await Send(o.Key, o.Value.Lock, ms.ToArray());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            Sockets.TryRemove(ws, out _);
        }

        // The platform's reply shapes: AR {status, message, data} ("100" success), RM {Result, Msg, Code, Data}.
        static object Ok(object data, string msg = "成功") => new { status = "100", message = msg, data };
        static object Err(string msg, object data = null, string status = "101") => new { status, message = msg, data };
        static object RmOk(object data, string msg = "成功") => new { Result = true, Msg = msg, Code = 200, Data = data };
        static object RmErr(string msg, int code = 400) => new { Result = false, Msg = msg, Code = code, Data = (object)null };

        static string NewCode(int digits) => string.Concat(Enumerable.Range(0, digits).Select(_ => S.Rnd.Next(10)));

        static string SaveFile(string folder, string name, byte[] bytes)
        {
            var dir = Path.Combine(S.DataDir, folder);
            Directory.CreateDirectory(dir);
            var file = Guid.NewGuid().ToString("N").Substring(0, 8) + "_" + Path.GetFileName(name ?? "file");
            File.WriteAllBytes(Path.Combine(dir, file), bytes);
            return file;
        }
    }
}
