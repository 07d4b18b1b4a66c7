/*
 * Drives the app end to end through Handset, which starts one phone process per test, taps and
 * types by on-screen text and checks the printed screen. Certified and Login go through
 * Handset.From, so only the first test in the run to need a state goes through the UI; later tests
 * start from a copy of that phone's data folder. Each scan asks the platform's operator endpoint
 * for a QR code of the given type and certificate, and then enters the PIN on the pad. Server
 * effects are checked with Handset.Eventually, which polls the shared server state under its lock
 * for up to ten seconds.
 */
using System.Linq;
using QuataNo.Models.Entity;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>Jobs 7–15: certificates, seals, PIN, the scan path (张伟, certificate CU100101 of 青岛海川).</summary>
    public class CertTests
    {
        /// <summary>A phone where 张伟 activated and downloaded CU100101 (PIN 123456).</summary>
        static Handset Certified()
        {
            var phone = new Handset();
            // "CU100101" keys the backup, so every certified phone in the run shares this login,
            // activation and PIN 123456.
            phone.From("CU100101", h =>
            {
                h.Login();
                h.Activate("CU100101");
            });
            return phone;
        }

        [Fact]
        public void Job07_CertificateListShowsTheCompanysCertificate()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Tap("证书管理");
            phone.Has("青岛海川建设集团有限公司 | 张伟 | 13800138001");
            Assert.Contains("== CertListPage", phone.Screen);
            // Only the signed-in company's certificates may be listed; another company's name on
            // the screen fails the test.
            Assert.DoesNotContain("山东鲁信", phone.Screen);
        }

        [Fact]
        public void Job08_DownloadedCertificateIsKeptAndShown()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Activate("CU100101");
            // The download reports its info and seal to the server in the background, so the
            // screen alone does not prove they arrived.
            Handset.Eventually(s => s.Cert("CU100101").CertInfos != null, "the certificate's info (PostCertInfo)");
            Handset.Eventually(s => s.Seals.Any(x => (string)x["CertUserID"] == "CU100101"), "the certificate's seal (CreateSealPost)");
            phone.Tap("证书管理");
            phone.Tap("青岛海川建设集团有限公司");
            phone.Has("查看证书印章");
            // A second of waiting lets a late failure of the details page appear in the output
            // before the dates are checked.
            Assert.DoesNotContain("[crash]", phone.Do("wait 1"));
            // The label must be followed on the next numbered screen line by a yyyy-MM-dd value,
            // so an empty start time fails.
            Assert.Matches(@"有效开始时间\n *\d+ \d{4}-\d\d-\d\d", phone.Screen);
        }

        [Fact]
        public void Job09_SealsOfTheDownloadedCertificate()
        {
            using var phone = Certified();
            phone.Tap("签章");
            phone.Has("个人印章 | image StreamImageSource");
            Assert.Contains("== NewAddSignPage", phone.Screen);
        }

        [Fact]
        public void Job10_ChangedPinMakesTheOldPinFail()
        {
            using var phone = Certified();
            // Do retries "tab" commands every half second while the launcher refuses them because
            // the tab bar is not there yet.
            phone.Do("tab 3");
            phone.Tap("设置");
            phone.Tap("找回PIN码");
            phone.Tap("修改PIN码");
            phone.Type("请输入原始PIN码", "123456");
            phone.Type("请输入新PIN码", "654321");
            phone.Tap("提 交");
            phone.Has("修改PIN码:");
            // The change must be recorded on the server before the old PIN is tried; otherwise the
            // old PIN could still pass.
            Handset.Eventually(s => s.Messages.Any(m => m.UserGuid == "495dbd8c-3a67-485e-8725-5db2f3dab8e2" && m.MessageType == 30 && m.Text == "修改PIN码成功"), "the message 修改PIN码成功");
            phone.Do("back");
            phone.Do("back");
            phone.Do("tab 1");
            phone.Scan("type=6&cert=CU100101");
            phone.Pin("123456");
            phone.Has("扫一扫");
            // After the old PIN, a second of output must not contain the success text.
            Assert.DoesNotContain("二维码身份认证成功", phone.Do("wait 1"));
            phone.Scan("type=6&cert=CU100101");
            phone.Pin("654321");
            phone.Has("二维码身份认证成功");
        }

        [Fact]
        public void Job11_ActivationBindsTheCertificateToThisPhone()
        {
            // The server state is shared by parallel tests, so it is changed under the same lock
            // Eventually reads it under; the cleared binding makes this activation bind again.
            lock (Handset.Server.State)
            {
                Handset.Server.State.Cert("CU100101").APPUUID = null;
            }
            using var phone = new Handset();
            phone.Login();
            phone.Scan("type=1&cert=CU100101");
            phone.Pin("123456");
            phone.Has("激活用户:激活成功");
            phone.Has("== CertInfoPage");
            using var db = phone.Db();
            // Single requires exactly one app row in the phone's database, holding this install's
            // id.
            var uuid = db.Table<AppEntity>().Single().AppUUID;
            Handset.Eventually(s => s.Cert("CU100101").APPUUID == uuid, "the certificate bound to this phone's install");
        }

        [Fact]
        public void Job12_ScanEncryptsThenDecryptsTheBidFile()
        {
            using var phone = Certified();
            // The file object is taken before the scans and read again later under the server lock
            // to see what the scans changed.
            var file = Handset.Server.State.Project("2").Files[1001];
            phone.Scan("type=3&cert=CU100101&project=2");
            phone.Pin("123456");
            phone.Has("扫码加密结果:投标文件加密成功");
            lock (Handset.Server.State)
            {
                Assert.Equal(3, file.EncType);
                Assert.False(string.IsNullOrEmpty(file.KeyInfo1));
                // FileStatus is set to a value other than 2, so the later wait can only pass if
                // the decrypt scan changes it.
                file.FileStatus = 200;
            }
            phone.Scan("type=7&cert=CU100101&project=2");
            phone.Pin("123456");
            phone.Has("扫码解密:解密成功");
            Handset.Eventually(s => file.FileStatus == 2, "the bid file decrypted");
        }

        [Fact]
        public void Job13_ScanSignRecordsTheSignature()
        {
            using var phone = Certified();
            // The QR is fetched here rather than through Scan because its surlid is needed to find
            // the signature record.
            var qr = Handset.Operator("qr?type=8&cert=CU100101&text=contract-13")["data"];
            var surlid = (string)qr["surlid"];
            phone.Tap("扫一扫");
            phone.Has("== ZXingCustomScanPage");
            phone.Do("scan " + (string)qr["qr"]);
            phone.Pin("123456");
            phone.Has("扫码签章:签章成功");
            Handset.Eventually(s => s.Qrs[surlid].Used && s.Records.Any(r => (string)r["Kind"] == "签章" && (string)r["certUserId"] == "CU100101" && (string)r["docGuid"] == surlid), "the signature record");
        }

        [Fact]
        public void Job14_ScanLoginAndIdentity()
        {
            using var phone = Certified();
            phone.Scan("type=9&cert=CU100101");
            phone.Pin("123456");
            phone.Has("扫码登录:扫码登录成功");
            phone.Scan("type=0&cert=CU100101");
            phone.Pin("123456");
            phone.Has("扫码登录:扫码登录成功");
            phone.Scan("type=6&cert=CU100101");
            phone.Pin("123456");
            phone.Has("二维码身份认证成功");
            // Both login QR types must end up used and tied to this certificate, not only shown as
            // successful on the phone.
            Handset.Eventually(s => new[] { "0", "9" }.All(t => s.Qrs.Values.Any(q => q.Type == t && q.Used && q.CertUserID == "CU100101")), "both logins taken by the platform");
        }

        [Fact]
        public void Job15_ShareToCostWorkstationOpensMyProjects()
        {
            using var phone = Certified();
            phone.Scan("type=share&project=803");
            phone.Has("共享成功");
            phone.Has("幸福河综合整治工程造价");
            Assert.Contains("== MyProjectsPage", phone.Screen);
            // The cost project's member list must gain the signed-in user's identity number.
            Handset.Eventually(s => s.CostProjects.Single(p => p.Id == "803").Members.Contains("370202198503151235"), "张伟 among the cost project's members");
        }
    }
}
