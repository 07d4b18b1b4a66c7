/*
 * Drives one launcher phone per test through the cost-engineering screens, with S (the in-process
 * server's state) as the platform's side. Unit signs in and walks down to a unit's activity page;
 * each test then checks what that page and its item pages show. The image test writes files into
 * the server's uploads folder and sets S.Images, while the upload test reads back what the server
 * stored there. Reads and writes of S happen under lock(S), the same lock Handset.Eventually
 * takes, because the server changes that state from its own threads.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Server;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>Jobs 30–33: cost engineering (首页▸造价) for 张伟, a member of 海尔路道路改造工程造价管理.</summary>
    public class CostTests
    {
        /// <summary>
        /// One state object for the whole run, shared by every phone and test class running side by
        /// side.
        /// </summary>
        static State S => Handset.Server.State;

        /// <summary>Signed in, 首页▸造价▸the project▸一标段▸the unit: on ZJActivityInfoPage.</summary>
        static Handset Unit(string unit)
        {
            // The caller owns the returned phone and must dispose it (each test uses `using var`);
            // disposing kills the launcher process and deletes its data folder.
            var phone = new Handset();
            phone.Login();
            phone.Tap("造价");
            phone.Tap("海尔路道路改造工程造价管理");
            phone.Tap("一标段");
            phone.Tap(unit);
            phone.Has("== ZJActivityInfoPage");
            return phone;
        }

        [Fact]
        public void Job30_MyProjectsLeadToTheBillOfQuantities()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Tap("造价");
            phone.Has("海尔路道路改造工程造价管理");
            // This project belongs to another user, so its absence shows that the list holds only
            // the signed-in user's projects.
            Assert.DoesNotContain("第二实验中学改扩建工程造价", phone.Screen); // 王强's
            phone.Tap("海尔路道路改造工程造价管理");
            phone.Tap("一标段");
            phone.Has("排水工程");
            Assert.Contains("== ZJBidInfoPage", phone.Screen); // a section (grade 3) opens in the tree
            phone.Tap("道路工程");
            phone.Has("== ZJActivityInfoPage");
            // Has returns the whole screen once the text appears, so this checks a row (code |
            // name | quantity | amount) on that same screen.
            Assert.Contains("040203006001 | 沥青混凝土面层 | 12000m2 | 768000元", phone.Has("水泥稳定碎石基层"));
            Assert.Contains("合同数量 33600", phone.Tap("沥青混凝土面层"));
        }

        [Fact]
        public void Job31_ImagesOfAnItemAndItsVideo()
        {
            // CreateDirectory does nothing if the folder already exists, so this also works after
            // another test has uploaded.
            var dir = Path.Combine(S.DataDir, "uploads");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "job31_pipe.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            File.WriteAllBytes(Path.Combine(dir, "job31_pipe.mp4"), new byte[] { 0, 0, 0, 0x18, 0x66, 0x74, 0x79, 0x70 });
            lock (S)
            {
                // Replaces any list already kept for item 1003, the id the browser URL below
                // carries as qdid; File names the file in uploads, and IsVideo decides whether
                // tapping the entry opens the media page.
                S.Images[1003] = new List<JObject>
                {
                    JObject.FromObject(new { FileName = "1003.png", Remark = "管口照片", IsVideo = false, File = "job31_pipe.png" }),
                    JObject.FromObject(new { FileName = "1003.mp4", Remark = "闭水试验", IsVideo = true, File = "job31_pipe.mp4" }),
                };
            }
            using var phone = Unit("排水工程");
            phone.Tap("钢筋混凝土排水管");
            // The count in the button is the two entries set above.
            phone.Tap("查看(2)");
            phone.Has("== ZJShowAllPicPage");
            phone.Tap("网页查看详情");
            phone.Has("[browser] http://erp.example/qdgczjdsj/FlyFile/Workstation/GetQDImgs?qdid=1003");
            Assert.Contains("== ZJShowAllPicPage", phone.Tap("管口照片")); // a picture: nothing to open
            phone.Tap("闭水试验");
            phone.Has("== MediaShowPage");
            // The media page loads the stored file name under Files/, not the FileName shown in
            // the list.
            Assert.Contains("web http://erp.example/qdgczjdsj/FlyFile/Files/job31_pipe.mp4", phone.Screen);
        }

        [Fact]
        public void Job32_UploadedPictureIsStoredByThePlatform()
        {
            // A random suffix keeps parallel runs from sharing the file, and the finally block
            // deletes it.
            var picture = Path.Combine(Path.GetTempPath(), "quatano-job32-" + System.Guid.NewGuid().ToString("N").Substring(0, 6) + ".png");
            var bytes = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3, 32 };
            File.WriteAllBytes(picture, bytes);
            try
            {
                using var phone = Unit("道路工程");
                phone.Tap("沥青混凝土面层");
                phone.Tap("上传");
                phone.Has("== UpLoadPicPage");
                // The button opens a choice, the answer picks the album, and the `file` command
                // hands the launcher the path the picker returns.
                phone.Tap("◉");
                phone.Answer("相册照片");
                phone.Do("file " + picture);
                phone.Has("image " + picture);
                phone.Type("请输入备注", "job32 路面抽样");
                phone.Tap("提交");
                phone.Has("上传成功");
                // The upload reaches the server asynchronously, so its state is polled every 100
                // ms for up to ten seconds (Patience / 2).
                Handset.Eventually(s => s.Images.TryGetValue(1001, out var l) && l.Any(i => (string)i["Remark"] == "job32 路面抽样"), "the picture");
                JObject stored;
                lock (S)
                {
                    // Last takes the newest match, because other phones in the run share S.
                    stored = S.Images[1001].Last(i => (string)i["Remark"] == "job32 路面抽样");
                }
                // The server names the stored entry after the item id (1001), not after the picked
                // file, while its bytes must match exactly.
                Assert.Equal("1001.png", (string)stored["FileName"]);
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(S.DataDir, "uploads", (string)stored["File"])));
                phone.Has("== ZJActivityInfoPage");
                File.WriteAllBytes(picture, new byte[0]); // a photo the camera left empty: the platform stores nothing
                phone.Tap("沥青混凝土面层");
                phone.Tap("上传");
                phone.Tap("◉");
                phone.Answer("相册照片");
                phone.Do("file " + picture);
                phone.Tap("提交");
                phone.Has("上传失败");
                Assert.Contains("== UpLoadPicPage", phone.Screen);
            }
            finally
            {
                File.Delete(picture);
            }
        }

        [Fact]
        public void Job33_MaterialRecordsPerPeriod()
        {
            using var phone = Unit("道路工程");
            phone.Tap("沥青混凝土面层");
            phone.Tap("区间");
            phone.Has("== ZJBidSectionPage");
            phone.Has("520~2350");
            phone.Tap("典型区间： 520~585(2)");
            phone.Has("AC-13 | 细粒式沥青混凝土 | 572.5 | t");
            // Picks entry 1 of the picker that currently shows the first period, which switches to
            // the second period.
            phone.Pick("2024年第1期", 1);
            phone.Has("541~598");
            Assert.DoesNotContain("2200~2350", phone.Screen); // no machinery recorded in period 2
        }

        [Fact]
        public void SubmittingWithNothingPickedIsRefused()
        {
            using var phone = Unit("道路工程");
            phone.Tap("沥青混凝土面层");
            phone.Tap("上传");
            // Nothing has been picked on this page, so the submit must be refused before anything
            // is sent.
            phone.Tap("提交");
            phone.Has("请上传图片");
            Assert.Contains("== UpLoadPicPage", phone.Screen);
        }
    }
}
