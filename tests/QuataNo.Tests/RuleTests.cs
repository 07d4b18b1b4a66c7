/*
 * Drives the app through a scripted Handset and calls the test platform server to pin down the
 * rules the jobs depend on: the order of local checks on the sign-in and PIN pages, how long a
 * stored login lasts, which scanned codes are refused before any action, the encrypted request
 * envelope, and local table access. Each UI test creates its own Handset and disposes it with
 * using, and calls Login first where a page needs a signed-in user. The DAO test sets the stub
 * data directory, initializes Forms and registers the SQLite service before it creates any
 * BaseDAO.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuataNo.Data;
using QuataNo.Models.Entity;
using QuataNo.Services;
using SMUtils;
using Xamarin.Forms;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>The rules the jobs rest on: sign-in checks, the login's 3-day life, the SM2 envelope, the local tables.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Each message appears only once the earlier checks pass, so the inputs are fixed one at a
        /// time: a bad number, then no code, then five digits, then the unticked agreement. The
        /// agreement message after "12345x" shows that six characters pass the local format check
        /// even with a letter.
        /// </summary>
        [Fact]
        public void SmsLoginChecksPhoneCodeAndAgreementInThatOrder()
        {
            using var phone = new Handset();
            phone.Type("请输入手机号码", "12800138001"); // the second digit must be 3–9
            phone.Tap("获取验证码");
            phone.Has("手机号码格式不正确");
            Assert.Contains("tap: 获取验证码", phone.Do("wait 1.2")); // no countdown: nothing was sent
            phone.Type("请输入手机号码", "13800138001");
            phone.Tap("登 录");
            phone.Has("请输入六位验证码");
            phone.Type("请输入验证码", "12345");
            phone.Tap("登 录");
            phone.Has("验证码格式不正确");
            phone.Type("请输入验证码", "12345x");
            phone.Tap("[x]"); // the agreement unticked
            phone.Tap("登 录");
            phone.Has("请确认已阅读软件许可及服务协议和隐私政策");
            phone.Tap("[ ]");
            phone.Tap("登 录");
            phone.Has("验证码错误或已过期"); // past the local checks, the platform judges the code
            // After the platform refuses the code, the app stays on the sign-in page.
            Assert.Contains("== LoginSMSPage", phone.Screen);
        }

        [Fact]
        public void LoginOlderThanThreeDaysIsAskedAgain()
        {
            using var phone = new Handset();
            phone.Login();
            // Age rewrites the stored login's LastUpdateTime inside the Restart callback, so the
            // restarted app reads the altered time. 2.9 days keeps the main page and 3.1 days
            // returns to sign-in, which brackets the 3-day limit from both sides.
            void Age(double days) => phone.Restart(h =>
            {
                using var db = h.Db();
                // Single also asserts that exactly one login row is stored.
                var login = db.Table<LoginEntity>().Single();
                login.LastUpdateTime = DateTime.Now.AddDays(-days);
                db.Update(login);
            });
            Age(2.9);
            phone.Has("== NewMainPage");
            Age(3.1);
            phone.Has("== LoginSMSPage");
        }

        /// <summary>
        /// The refusals come in a fixed order: a code without the short-URL id is refused locally,
        /// an unknown id by the platform, an activation code for another user next, and any other
        /// type without a downloaded certificate last.
        /// </summary>
        [Fact]
        public void ScannedCodesAreCheckedBeforeAnythingIsDone()
        {
            using var phone = new Handset();
            phone.Login(); // 张伟, certificate users known, none downloaded
            phone.Tap("扫一扫");
            phone.Do("scan FLYCA-0001"); // no short-URL id
            phone.Has("二维码无效");
            phone.Tap("扫一扫");
            phone.Do("scan http://127.0.0.1/qr?000000000000");
            phone.Has("二维码识别无效: 二维码不存在或已过期");
            phone.Scan("type=1&cert=CU100202"); // 王强's activation code
            phone.Has("证书二维码和操作用户不一致");
            phone.Scan("type=3&cert=CU100101&project=2"); // every type but activation needs the downloaded certificate
            phone.Has("加密失败：请先下载证书");
            // No PIN prompt within half a second shows that the refusal ends the flow before PIN
            // entry.
            Assert.DoesNotContain("请输入PIN码", phone.Do("wait 0.5"));
        }

        /// <summary>
        /// Both PIN pages reject five digits first but with different messages. Only the reset page
        /// also compares the two entries, and each refusal leaves the user on the same page.
        /// </summary>
        [Fact]
        public void PinPagesCheckLengthAndRepeat()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Do("tab 3");
            phone.Tap("设置");
            phone.Tap("找回PIN码");
            phone.Tap("修改PIN码");
            phone.Type("请输入原始PIN码", "123456");
            phone.Type("请输入新PIN码", "65432");
            phone.Tap("提 交");
            phone.Has("PIN码长度不符合要求");
            Assert.Contains("== NewChangePinPage", phone.Screen);
            phone.Do("back");
            phone.Tap("重置PIN码");
            phone.Type("请输入PIN码", "65432");
            phone.Type("确认输入的PIN密码", "65432");
            phone.Tap("提 交");
            phone.Has("新PIN码长度需6位");
            phone.Type("请输入PIN码", "654321");
            phone.Type("确认输入的PIN密码", "654312");
            phone.Tap("提 交");
            phone.Has("重置PIN码:两次输入PIN码不一致");
            Assert.Contains("== NewResetPinPage", phone.Screen);
        }

        /// <summary>
        /// The news call checks the return direction: the reply's data equals the news the server
        /// holds for typeid -2. The second call checks the outgoing direction and the pass-through
        /// of plain status replies.
        /// </summary>
        [Fact]
        public async Task Sm2EnvelopeGoesBothWaysAndStatusRepliesPassAsTheyAre()
        {
            var http = new HttpService<object>();
            var news = JObject.Parse(await http.PostAsync($"http://127.0.0.1:{Handset.Server.Port}/App/kbapi/getBaseNews", "{\"typeid\":\"-2\"}"));
            Assert.Equal("100", (string)news["status"]);
            lock (Handset.Server.State)
            {
                Assert.Equal(Handset.Server.State.News["-2"], (string)news["data"]);
            }

            // A reply that starts with {"status" is the platform's plain answer: handed back untouched.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            using var platform = new HttpListener();
            platform.Prefixes.Add(url);
            platform.Start();
            // The listener starts waiting before the post is sent, and both tasks are awaited
            // later so the test can answer while the client waits.
            var asked = platform.GetContextAsync();
            var replied = http.PostAsync(url + "App/FlySMQ/SMSSend", "{\"Phone\":\"13800138001\"}");
            var context = await asked;
            var sent = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
            var plain = Encoding.UTF8.GetBytes("{\"status\":\"101\",\"message\":\"参数错误\"}");
            context.Response.OutputStream.Write(plain);
            context.Response.Close();
            Assert.Equal("{\"status\":\"101\",\"message\":\"参数错误\"}", await replied);
            // The client wraps the body as JSON with an "rsp" field, which SM2Utils.Decrypt turns
            // back into the exact original body.
            Assert.Equal("{\"Phone\":\"13800138001\"}", SM2Utils.Decrypt((string)sent["rsp"]));
        }

        [Fact]
        public void BaseDaoSavesByIdGetsAndDeletes()
        {
            // A fresh temp folder gives an empty database file, and finally removes it.
            Stubs.Device.Phone.DataDir = Directory.CreateTempSubdirectory("quatano-dao-").FullName;
            try
            {
                // Forms must be initialized before DependencyService.Register, and the ISQLite
                // registration must come before the first BaseDAO.
                Xamarin.Forms.Forms.Init(new Android.App.Activity(), null);
                DependencyService.Register<ISQLite, QuataNo.Droid.Services.SQLiteService>();
                var dao = new BaseDAO<AppEntity>();
                Assert.True(dao.NoExist());
                dao.Save(new AppEntity { Id = "1", AppUUID = "a" });
                dao.Save(new AppEntity { Id = "2", AppUUID = "b" });
                // Save behaves as insert-or-replace keyed by Id: after three saves only ids 1 and
                // 2 remain, so the count is 2, and id 1 carries the last values.
                dao.Save(new AppEntity { Id = "1", AppUUID = "c", IsUninstall = true }); // the same Id replaces
                Assert.Equal(2, dao.GetList().Count);
                var one = new BaseDAO<AppEntity>().Get("1"); // another DAO: read back from the file
                Assert.Equal("c", one.AppUUID);
                Assert.True(one.IsUninstall);
                // Get returns null for a missing Id rather than throwing.
                Assert.Null(dao.Get("3"));
                // After DeleteAll, NoExist is true again and Get finds nothing.
                dao.DeleteAll();
                Assert.True(dao.NoExist());
                Assert.Null(dao.Get("2"));
            }
            finally
            {
                Directory.Delete(Stubs.Device.Phone.DataDir, true);
            }
        }
    }
}
