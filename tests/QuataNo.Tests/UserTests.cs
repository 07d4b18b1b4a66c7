/*
 * Exercises the user jobs through Handset sessions against the test server's shared State.
 * IdentityEntered gives a signed-in session that is already past the identity form, and Html turns
 * a platform news entry into the marker the web view shows. Tests that change the server state
 * restore it in finally, so later tests still see an unverified user and the help news. Every
 * direct read or write of that state here happens under lock(S).
 */
using System;
using System.IO;
using System.Linq;
using QuataNo.Models.Entity;
using Server;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>
    /// Jobs 34–38: face check, messages, profile and help, about and agreements, logout. The face check is
    /// 李娜's (13800138002, not verified); it is undone on the platform afterwards.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// LinaId must match the ID the server holds for this number, or the face check refuses it
        /// as another user's.
        /// </summary>
        const string Lina = "13800138002", LinaId = "370682199007084625";

        /// <summary>
        /// A shorthand for the server's shared state; each access to it below is locked.
        /// </summary>
        static State S => Handset.Server.State;

        /// <summary>李娜 signed in, 首页▸实名认证 with her name and the ID card number typed in, 下一步.</summary>
        static Handset IdentityEntered(string idCard)
        {
            // The caller owns the returned Handset and must dispose it, as both callers do with
            // using.
            var phone = new Handset();
            phone.Login(Lina);
            phone.Tap("实名认证");
            phone.Has("== UserAuthInfoPage");
            // Line finds the label's row, and the input field is on the next row, hence
            // Line(label) + 1.
            phone.Do($"type {phone.Line("姓 名：") + 1} 李娜");
            phone.Do($"type {phone.Line("身份证：") + 1} {idCard}");
            phone.Tap("下一步");
            return phone;
        }

        /// <summary>The HTML length a HelpWebViewPage shows for a news page of the platform: the page wraps it in 98 characters of its own markup.</summary>
        static string Html(string news)
        {
            lock (S)
            {
                // For example, a 100-character news body gives "web html(198 chars)".
                return $"web html({S.News[news].Length + 98} chars)";
            }
        }

        [Fact]
        public void Job34_FaceCheckVerifiesTheUser()
        {
            // A random suffix makes the temp file name unique, and finally deletes the file.
            var video = Path.Combine(Path.GetTempPath(), "quatano-face-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".mp4");
            File.WriteAllBytes(video, new byte[] { 0, 0, 0, 0x18, 0x66, 0x74, 0x79, 0x70, 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 0xFF, 0xD9 });
            try
            {
                // This first session shows that scanning is refused before verification while the
                // other home buttons still work. It is disposed before the face-check session
                // starts.
                using (var home = new Handset())
                {
                    home.Login(Lina);
                    home.Tap("扫一扫");
                    home.Has("请先进行实名认证");
                    home.Tap("开标"); // the home buttons take taps again
                    home.Has("== NewTradeInfoPage");
                }
                using var phone = IdentityEntered(LinaId);
                phone.Has("== UserAuthVideoPage");
                phone.Tap("开 始 录 制");
                phone.Has("[picker] video");
                phone.Do("file " + video);
                phone.Has("== UserAuthSuccessPage");
                Assert.Contains("image success.png", phone.Screen);
                // On the server the user is now verified with a time set and has a success
                // message. The local login row must also carry IsAuth "1".
                lock (S)
                {
                    var user = S.UserByKey(Lina);
                    Assert.Equal("1", user.IsAuth);
                    Assert.NotNull(user.IsAuthTime);
                    Assert.Contains(S.Messages, m => m.UserGuid == user.AppUserKey && m.Text == "实名认证成功");
                }
                using (var db = phone.Db())
                {
                    Assert.Equal("1", db.Table<LoginEntity>().Single().IsAuth);
                }
                phone.Tap("返回首页");
                phone.Has("== NewMainPage");
                // After verification the home page no longer offers the identity button next to
                // certificate management.
                Assert.DoesNotContain("实名认证", phone.Has("证书管理"));
            }
            finally
            {
                File.Delete(video);
                // Resetting IsAuth on the server lets the test run again and keeps the user
                // unverified for the other tests.
                lock (S)
                {
                    S.UserByKey(Lina).IsAuth = "0";
                }
            }
        }

        [Fact]
        public void FaceCheckNeedsAValidIdOfTheSignedInUser()
        {
            // A wrong check digit fails the local validity check. A valid ID passes that check but
            // is then refused because it does not match the signed-in user.
            using var phone = IdentityEntered("370682199007084626"); // check digit off by one
            phone.Has("请输入有效身份证");
            phone.Do($"type {phone.Line("身份证：") + 1} 370202198503151235"); // valid, but 张伟's
            phone.Tap("下一步");
            phone.Has("身份证与登录用户不一致");
            Assert.Contains("== UserAuthInfoPage", phone.Screen);
        }

        [Fact]
        public void Job35_MessagesOfTheUser()
        {
            var text = "job35 消息 " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using var phone = new Handset();
            phone.Login(Lina);
            // The random text lets the list and detail checks find this run's message and no older
            // one.
            Handset.Operator($"message?user={Lina}&type=30&title=job35&text={Uri.EscapeDataString(text)}");
            phone.Do("tab 2");
            phone.Has("== MessagePage");
            phone.Has("账户消息 | " + text);
            phone.Tap("账户消息");
            phone.Has("== MsgDetail");
            phone.Has("job35 | " + text);
        }

        [Fact]
        public void Job36_ProfileAndHelp()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Do("tab 3");
            phone.Has("张伟 | 手机号：13800138001");
            phone.Tap("张伟");
            phone.Has("== NewUserInfoPage");
            Assert.Contains("370202198503151235", phone.Has("青岛海川建设集团有限公司"));
            Assert.Contains("已认证", phone.Screen);
            phone.Do("back");
            phone.Tap("帮助");
            phone.Has("用户帮助");
            // The help page shows the platform's "-3" news, so the expected marker is derived from
            // it.
            phone.Has(Html("-3"));
        }

        [Fact]
        public void HelpWhenThePlatformHasNoneIsRefused()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Do("tab 3");
            string help;
            // The help news is removed under the lock and put back in finally, so a failed
            // assertion cannot leave the server without help for later tests.
            lock (S)
            {
                help = S.News["-3"];
                S.News.Remove("-3");
            }
            try
            {
                phone.Tap("帮助");
                // Without the news, the app shows the network message and stays on the user page.
                phone.Has("网络卡顿稍后再试");
                Assert.Contains("== MainUserInfoPage", phone.Screen);
            }
            finally
            {
                lock (S)
                {
                    S.News["-3"] = help;
                }
            }
        }

        [Fact]
        public void Job37_AgreementsAndAbout()
        {
            using var phone = new Handset();
            // The agreement opens from the sign-in page without any login.
            phone.Tap("软件许可及服务协议"); // from the sign-in page
            phone.Has("== HelpWebViewPage");
            Assert.Contains("  1 服务协议", phone.Has(Html("-1")));
            phone.Do("back");
            phone.Login();
            phone.Do("tab 3");
            phone.Tap("设置");
            phone.Tap("关于汇星APP");
            phone.Has("== AboutAppPage");
            phone.Tap("隐私政策");
            Assert.Contains("  1 隐私政策", phone.Has(Html("-2")));
            phone.Do("back");
            phone.Tap("jaldetra");
            phone.Has("== AboutFLYPage");
            phone.Has("示例APP是示例软件有限公司开发的");
        }

        [Fact]
        public void Job38_LogoutEndsTheLogin()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Do("tab 3");
            phone.Tap("设置");
            phone.Tap("退出登录");
            phone.Has("[alert] 您确认要退出吗? (确认 / 取消)");
            phone.Answer("确认");
            phone.Has("== LoginSMSPage");
            // Logout keeps the login row but flags it IsDel, and the restart landing on sign-in
            // shows that the flag alone ends the session.
            using (var db = phone.Db())
            {
                Assert.True(db.Table<LoginEntity>().Single().IsDel);
            }
            Assert.Contains("== LoginSMSPage", phone.Restart());
        }

        [Fact]
        public void LogoutCancelledKeepsTheLogin()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Do("tab 3");
            phone.Tap("设置");
            phone.Tap("退出登录");
            // Cancelling leaves the page and the stored login unchanged.
            phone.Answer("取消");
            Assert.Contains("== NewSettingPage", phone.Screen);
            using var db = phone.Db();
            Assert.False(db.Table<LoginEntity>().Single().IsDel);
        }
    }
}
