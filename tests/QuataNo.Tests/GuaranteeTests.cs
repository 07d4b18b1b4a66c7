/*
 * Drives the e-guarantee screens: a project list limited to openings still to come, the lots of a
 * project, fetching a guarantee code, and applying through an insurer's page that opens in the
 * browser. FetchCode waits until the server has issued the code and then until the phone shows it,
 * and the tests compare that code with the row saved in the app's SQLite database. The
 * zero-deposit test adds a lot to shared server state for its own duration only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using QuataNo.Models.ApiEntity;
using Server;
using Xunit;

namespace QuataNo.Tests
{
    /// <summary>Jobs 27–29: e-guarantees for 张伟 of 青岛海川 (首页▸保函).</summary>
    public class GuaranteeTests
    {
        /// <summary>
        /// Project names as the list prints them; taps and assertions match on them.
        /// </summary>
        const string HaierRoad = "青岛市崂山区海尔路道路改造工程施工", Xingfu = "烟台市芝罘区幸福河综合整治工程";

        static State S => Handset.Server.State;

        /// <summary>Signed in, 首页▸保函▸the project▸the lot: on DZBHApplyPage.</summary>
        static Handset ApplyPage()
        {
            // Returned without `using`; each caller disposes it.
            var phone = new Handset();
            phone.Login();
            phone.Tap("保函");
            phone.Tap(HaierRoad);
            phone.Tap("一标段");
            phone.Has("== DZBHApplyPage");
            return phone;
        }

        [Fact]
        public void Job27_GuaranteeListHasOnlyFutureOpenings()
        {
            using var phone = new Handset();
            phone.Login();
            phone.Tap("保函");
            phone.Has(HaierRoad);
            Assert.Contains(Xingfu, phone.Screen);
            Assert.DoesNotContain("青岛市黄岛区滨海大道绿化提升工程", phone.Screen); // opened ten days ago
            Assert.DoesNotContain("青岛市第二实验中学办公设备采购项目", phone.Screen); // opened 90 minutes ago
            phone.Tap(HaierRoad);
            phone.Has("== DZBHBidPage");
            // Has returns the screen, so both lots are checked on the same page.
            Assert.Contains("二标段", phone.Has("一标段"));
        }

        [Fact]
        public void Job28_GuaranteeCodeIsFetchedAndKept()
        {
            using var phone = ApplyPage();
            phone.Has("200000");
            var number = phone.FetchCode();
            // Db opens the app's database file in this phone's data folder, and Single fails
            // unless exactly one code row was saved.
            using (var db = phone.Db())
            {
                var saved = db.Table<GuaranteeNumberEntity>().Single();
                Assert.Equal(number, saved.GuaranteeNumber);
                Assert.Equal("101", saved.ProjectBidId);
                Assert.Equal(saved.KeyGuid, saved.Id);
            }
            // Going back and reopening the lot must show the saved code from the database.
            phone.Do("back");
            phone.Tap("一标段");
            phone.Has(number); // the saved code, without asking again
            // Lines the launcher prints with a `tap:` prefix are tappable, so the fetch button is
            // no longer offered.
            Assert.DoesNotContain("tap: 获取电子保函编码", phone.Screen);
        }

        [Fact]
        public void Job29_ApplicationOpensTheInsurersPage()
        {
            using var phone = ApplyPage();
            phone.FetchCode();
            phone.Tap("申请电子保函");
            phone.Has("== DZBHOrderPage");
            phone.Tap("去申请"); // the first insurer's
            // The value is the whole screen, not just the URL; the record lookup below searches it
            // for the order path.
            var url = phone.Has("[browser] ");
            JObject apply;
            lock (S)
            {
                // Single fails if no application record, or more than one, carries an Id that
                // appears in the opened URL.
                apply = S.Records.Single(r => (string)r["Kind"] == "保函申请" && url.Contains("/FlySMQ/BHOrder/" + r["Id"]));
            }
            Assert.Equal("PICC-QD-01", (string)apply["ProductNo"]);
            Assert.Equal("青岛海川建设集团有限公司", (string)apply["CorpName"]);
            Assert.Equal("101", (string)apply["Guarantee"]["ProjectBidId"]);
        }

        [Fact]
        public void ZeroDepositLotCannotBeGuaranteed()
        {
            // Added under the lock to a project other phones may be reading; the finally block
            // removes it again.
            var zero = new Bid { BidID = 399, BidGuid = Guid.NewGuid().ToString(), Code = 2, BidName = "零保证金标段", BzjEndDate = "开标前一日17:00" };
            lock (S)
            {
                S.Project("3").Bids.Add(zero);
            }
            try
            {
                using var phone = new Handset();
                phone.Login();
                phone.Tap("保函");
                phone.Tap(Xingfu);
                phone.Tap("零保证金标段");
                phone.Has("保证金金额为0，无法申请电子保函");
                Assert.Contains("== DZBHBidPage", phone.Screen);
            }
            finally
            {
                lock (S)
                {
                    S.Project("3").Bids.Remove(zero);
                }
            }
        }

        [Fact]
        public void ApplyingWithoutACodeIsRefused()
        {
            using var phone = ApplyPage();
            phone.Tap("申请电子保函");
            phone.Has("请先获取电子保函编码");
            Assert.Contains("== DZBHApplyPage", phone.Screen);
        }
    }

    /// <summary>
    /// Extension steps shared by the guarantee tests.
    /// </summary>
    static class GuaranteeSteps
    {
        /// <summary>获取电子保函编码 on DZBHApplyPage: the code the platform issued for 张伟's lot 101, once shown.</summary>
        public static string FetchCode(this Handset phone)
        {
            phone.Tap("获取电子保函编码");
            string number = null;
            // The lambda stores the code as it checks, so the value that met the condition is the
            // one returned; GetValueOrDefault with ?[] yields null until the server has an entry
            // for that key.
            Handset.Eventually(s => (number = (string)(s.Guarantees.GetValueOrDefault("495dbd8c-3a67-485e-8725-5db2f3dab8e2|101")?["GuaranteeNumber"])) != null, "a guarantee code");
            phone.Has(number);
            return number;
        }
    }
}
