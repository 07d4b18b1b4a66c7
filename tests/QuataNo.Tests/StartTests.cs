/*
 * Runs end-to-end tests that drive a simulated handset through launch, SMS login, the home
 * dashboard, region switching and a pending update. They check both the screen text and the rows
 * the app writes to its local database. Each test builds its own Handset and disposes it along
 * with any database handle it opens. UpdateTests changes the platform's version for every phone,
 * so it restores that version in a finally block.
 */
using System;
using System.Linq;
using QuataNo.Models.Entity;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>
    /// Jobs 1, 3–5: launch, SMS login, home dashboard, region. Job 5 enters 海尔路, whose flow BidOpenTests
    /// set, so the two take turns.
    /// </summary>
    [Collection("hall")]
    public class StartTests
    {
        [Fact]
        public void Job01_LaunchRoutesToSmsLoginAndKeepsTheInstall()
        {
            using var phone = new Handset();
            phone.Has("== LoginSMSPage");
            using var db = phone.Db();
            // Single fails on zero or several rows, so this also checks that the launch recorded
            // the install exactly once.
            var app = db.Table<AppEntity>().Single();
            Assert.Equal("1", app.Id);
            Assert.True(Guid.TryParse(app.AppUUID, out _));
            // The UUID is captured before the restart so the later comparison proves that a
            // relaunch reuses the stored install rather than creating a new one.
            var uuid = app.AppUUID;
            phone.Restart();
            phone.Has("== LoginSMSPage");
            Assert.Equal(uuid, db.Table<AppEntity>().Single().AppUUID);
            phone.Do("network off");
            // With the network off, tapping login raises the connectivity toast and lands on the
            // error page that the next lines check.
            Assert.Contains("[toast] 网络未连接 请检查网络连接", phone.Tap("登 录"));
            phone.Has("== ErrorPage");
            Assert.Contains("== ErrorPage", phone.Tap("刷新网络")); // still offline
            phone.Do("network on");
            phone.Tap("刷新网络");
            phone.Type("请输入手机号码", "13800138001");
            // A number is typed first so that the empty entry afterwards shows the link rebuilt
            // the login page instead of keeping the typed text.
            phone.Do("link flyedtca://flymobileca?page=TutorialPage");
            phone.Has("entry(请输入手机号码): \n"); // the app link reaches the app through MainActivity's intent filter: routed anew
        }

        [Fact]
        public void Job03_SmsLoginStoresTheLoginAndOpensTheShell()
        {
            using var phone = new Handset();
            phone.Login("13800138001", reopen: false);
            phone.Has("tabs: 1 首页* | 2 消息 | 3 我的");
            using var db = phone.Db();
            var login = db.Table<LoginEntity>().Single();
            Assert.False(login.IsDel);
            Assert.Equal("张伟", login.Name);
            Assert.Equal("13800138001", login.Phone);
            Assert.Equal("495dbd8c-3a67-485e-8725-5db2f3dab8e2", login.AppUserKey);
            // LastUpdateTime is compared with the local clock; the five-minute window tolerates
            // slow runs while still showing this login wrote the row.
            Assert.True(DateTime.Now - login.LastUpdateTime < TimeSpan.FromMinutes(5));
            phone.Restart();
            phone.Has("== NewMainPage"); // the login is kept
        }

        [Fact]
        public void Job04_HomeShowsTheUserAndKeepsTheCertificateUsers()
        {
            using var phone = new Handset();
            phone.Login("13900139003");
            phone.Has("手机号：13900139003");
            Assert.Contains("王强", phone.Screen);
            Assert.Contains("山东鲁信工程咨询有限公司", phone.Screen);
            using var db = phone.Db();
            // Single requires exactly one certificate user stored for this account.
            var cert = db.Table<CertUserEntity>().Single();
            Assert.Equal("CU100202", cert.CertUserID);
            Assert.Equal("5d84f390-9b78-4900-80a8-a5847f3e3289", cert.UserGuid);
        }

        [Fact]
        public void Job05_SwitchRegionMovesTheTradingCentreAddress()
        {
            using var phone = new Handset();
            phone.Login();
            Assert.Contains("pick {0:烟台|1:青岛}: 青岛", phone.Pick("地区", 1)); // https, the stand-in's certificate trusted
            phone.Tap("开标");
            phone.Tap("青岛市崂山区海尔路道路改造工程施工");
            phone.Has("已签到，等待发起解密");
            phone.Do("back");
            phone.Do("back");
            // Index 0 switches back to the first region before the guarantee flow, so the browser
            // link checked at the end comes from the address that was just selected.
            Assert.Contains("pick {0:烟台|1:青岛}: 烟台", phone.Pick("0:烟台|1:青岛", 0));
            phone.Tap("保函"); // the guarantee platform answers with links on the address it was asked at
            phone.Tap("青岛市崂山区海尔路道路改造工程施工");
            phone.Tap("一标段");
            phone.Tap("获取电子保函编码");
            phone.Has("BH");
            phone.Tap("申请电子保函");
            phone.Tap("去申请");
            phone.Has("[browser] http://203.0.113.10:88/FlySMQ/BHOrder/");
        }
    }

    /// <summary>Job 2: a new version on the platform concerns every phone, so this runs alone.</summary>
    [Collection("alone")]
    public class UpdateTests
    {
        [Fact]
        public void Job02_PendingUpdateLogsOutAndShowsTheUpdatePopup()
        {
            using var phone = new Handset();
            phone.Login();
            // The finally block resets the platform to version 1.0.0 even when an assertion fails,
            // since a lingering newer version would reach every other test's phone.
            try
            {
                Handset.Operator("version?code=2&number=1.1.0&need=0");
                phone.Restart();
                phone.Has("-- popup UpdateManagePage --");
                Assert.Contains("1.1.0", phone.Screen);
                Assert.Contains("== LoginSMSPage", phone.Screen);
                using var db = phone.Db();
                // IsDel set on the single stored login shows the update logged the user out by
                // marking the row rather than deleting it.
                Assert.True(db.Table<LoginEntity>().Single().IsDel);
            }
            finally
            {
                Handset.Operator("version?code=1&number=1.0.0&need=0");
            }
        }
    }
}
