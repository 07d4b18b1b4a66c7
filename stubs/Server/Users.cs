// Stand-in for the app API (REQUESTURL: SMS gateway, login, users, certificate orders, seals),
// the short-URL service, the scan callbacks, the message centre, news pages, the app version
// and the guarantee platform (FlySMQ/BH...).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Program
    {
        static object UserResult(User u) => new
        {
            u.ID, u.AppUserKey, u.UserName, u.UserPwd, u.Phone, u.Name, IDType = "身份证", u.IDCard, Email = "", RegisterTime = DateTime.Today.AddYears(-1),
            u.IsAuth, u.IsAuthType, u.IsAuthTime, RightCode = 1, TokenData = S.Tokens[u.AppUserKey] = Guid.NewGuid().ToString("N"),
            AppUserCorp = u.Corps.Select(S.Corp).Where(c => c != null).Select((c, i) => new
            {
                c.UserGuid, c.CorpName, c.SocialCreditCode, RightCode = 1, c.KeyValue, u.AppUserKey, IsAdmin = "1", Auth = "1", IsDefault = i == 0 ? "1" : "0",
                CreateTime = DateTime.Today.AddYears(-1), LastUpdateTime = DateTime.Today.AddDays(-i), FlowCode = c.DogId.ToString()
            }).ToList()
        };

        static object CertResult(CertUser c)
        {
            var corp = S.Corp(c.UserGuid);
            return new
            {
                c.AppUserKey, c.CertUserID, c.UserGuid, c.IsValid, UserType = "1", Platform = "APP", c.Phone, corp?.CorpName, corp?.SocialCreditCode,
                UserStatus = "1", Status = string.IsNullOrEmpty(c.APPUUID) ? "0" : "1", c.AdminPin, c.APPUUID, DevicesSn = ""
            };
        }

        static bool CodeOk(string phone, string code) =>
            phone != null && S.Sms.TryGetValue(phone, out var s) && s.Code == code?.Trim() && DateTime.Now - s.Time < TimeSpan.FromMinutes(5);

        static void MapUsers()
        {
            Routes["FlySMQ/SMSSend"] = r =>
            {
                var phone = r.S("Phone") ?? r.S("AppUserKey");
                if (S.Users.All(u => u.Phone != phone))
                {
                    return RmErr("该手机号码未注册");
                }
                var code = NewCode(6);
                S.Sms[phone] = (code, DateTime.Now);
                // The code is only written to the server console here and no text message goes
                // out, unlike a real SMS gateway, which delivers the code to the phone; the reply
                // still says it was sent.
                Console.WriteLine($"[sms] {phone} {code}");
                return RmOk(null, "验证码已发送");
            };
            Routes["FlySMQ/SMSVerify"] = r => CodeOk(r.S("Phone"), r.S("VerifyCode")) ? RmOk(null, "验证成功") : RmErr("验证码错误或已过期");
            Routes["FlySMQ/UserLogin"] = r =>
            {
                User u;
                if (!string.IsNullOrEmpty(r.S("VerifyCode")))
                {
                    if (!CodeOk(r.S("Phone"), r.S("VerifyCode")))
                    {
                        return RmErr("验证码错误或已过期");
                    }
                    u = S.Users.First(x => x.Phone == r.S("Phone"));
                    S.Sms.Remove(u.Phone);
                }
                else
                {
                    u = S.Users.FirstOrDefault(x => (x.UserName == r.S("UserName") || x.Phone == r.S("UserName")) && x.UserPwd == r.S("UserPwd"));
                    if (u == null)
                    {
                        return RmErr("用户名或密码错误");
                    }
                }
                return RmOk(UserResult(u), "登录成功");
            };
            Routes["FlySMQ/CheckPhone"] = r => S.UserByKey(r.S("Phone")) != null ? RmOk(null) : RmErr("该手机号码未注册");
            Routes["FlySMQ/SetUserPwd"] = r =>
            {
                var u = S.UserByKey(r.S("Phone"));
                if (u == null || u.UserPwd != r.S("UserPwdOld"))
                {
                    return RmErr("原密码错误");
                }
                if (string.IsNullOrEmpty(r.S("UserPwd")) || r.S("UserPwd") != r.S("UserPwdAgain"))
                {
                    return RmErr("两次输入的密码不一致");
                }
                u.UserPwd = r.S("UserPwd");
                return RmOk(null, "设置成功");
            };
            Routes["FlySMQ/UserAuth"] = r =>
            {
                var u = S.UserByKey(r.S("AppUserKey"));
                if (u == null)
                {
                    return RmErr("用户不存在");
                }
                u.IsAuth = r.S("IsAuth");
                u.IsAuthType = r.S("IsAuthType");
                u.IsAuthTime = r.D("IsAuthTime") ?? DateTime.Now;
                return RmOk(null, "实名认证信息已更新");
            };
            Func<Req, object> ggzyUser = r =>
            {
                var key = r.S("UserGuid") ?? r.S("USCC");
                var cu = S.Cert(key);
                var corp = cu != null ? S.Corp(cu.UserGuid) : S.Corp(key) ?? S.Corps.FirstOrDefault(c => c.SocialCreditCode == key) ?? S.Corp(S.UserByKey(key)?.Corps.FirstOrDefault());
                if (corp == null)
                {
                    return RmErr("未找到交易平台用户");
                }
                return RmOk(new[] { new { corp.UserGuid, DogId = corp.DogId.ToString(), UserName = corp.CorpName, corp.CorpName } });
            };
            Routes["FlySMQ/GetUserEntity"] = ggzyUser;
            Routes["FlySMQ/GetUserGUID"] = ggzyUser;
            Routes["PrilaTro/AppCertUser"] = r =>
            {
                var u = S.UserByKey(r.S("AppUserKey")) ?? S.UserByKey(r.S("Phone"));
                if (u == null)
                {
                    return RmErr("用户不存在");
                }
                var list = S.CertUsers.Where(c => c.AppUserKey == u.AppUserKey).Select(CertResult).ToList();
                return RmOk(list.Count == 0 ? null : list);
            };
            Routes["PrilaTro/CertUserBindApp"] = r =>
            {
                var c = S.Cert(r.S("CertUserID"));
                var u = S.UserByKey(r.S("AppUserKey"));
                if (c == null || u == null || c.AppUserKey != u.AppUserKey)
                {
                    return RmErr("证书订单与当前用户不一致");
                }
                c.APPUUID = r.S("APPUUID");
                return RmOk(CertResult(c), "绑定成功");
            };
            Routes["PrilaTro/CreateSealPost"] = r =>
            {
                var c = S.Cert(r.S("CertUserID"));
                if (c == null)
                {
                    return RmErr("证书用户不存在");
                }
                if (!S.Seals.Any(x => (string)x["CertUserID"] == c.CertUserID))
                {
                    S.Seals.Add(JObject.FromObject(new
                    {
                        c.CertUserID, c.AppUserKey, KeySN = c.CertUserID, SignSn = NewCode(12), SignType = "1", SignName = S.Corp(c.UserGuid)?.CorpName, SignExt = "png",
                        SignImg = Convert.ToBase64String(SealPng(S.Rnd.Next(360)))
                    }));
                }
                return RmOk(null, "印章已生成");
            };
            Routes["PrilaTro/PostCertInfo"] = r =>
            {
                var c = S.Cert(r.S("CertUserID"));
                if (c == null)
                {
                    return RmErr("证书用户不存在");
                }
                c.CertInfos = r.B["data"]?["CertInfos"];
                return RmOk(null, "证书信息已提交");
            };
            Routes["FlySMQ/GetSeals"] = r =>
            {
                var id = (string)r.B["userguid"]?["userid"] ?? r.S("appUserKey");
                var list = S.Seals.Where(x => (string)x["AppUserKey"] == id || (string)x["CertUserID"] == id).ToList();
                return list.Count == 0 ? RmErr("暂无印章") : RmOk(list);
            };
            Routes["PrilaTro/GetShortUrl"] = r =>
            {
                var id = r.S("surlid") ?? "";
                if (!S.Qrs.TryGetValue(id, out var q) || DateTime.Now - q.Created > TimeSpan.FromMinutes(30))
                {
                    return RmErr("二维码不存在或已过期");
                }
                return RmOk($"{q.UserId}!!!{q.DyStr}!!!{q.Payload}");
            };
            Routes["PrilaTro/UserCheck"] = r =>
            {
                var c = S.Cert(r.S("cuid"));
                return c == null ? RmErr("证书用户不存在", 404) : RmOk(c.CertUserID, "证书用户在线");
            };
            Routes["callback/encrypt"] = r =>
            {
                var q = S.Qrs.Values.FirstOrDefault(x => x.Type == "3" && x.Uuid == r.S("type"));
                if (q == null || q.Used)
                {
                    return RmErr("加密二维码无效或已使用");
                }
                var c = S.Cert(r.S("encryptPubKey"));
                var p = S.Project(r.S("projectId"));
                var corp = c == null ? null : S.Corp(c.UserGuid);
                if (p == null || corp == null || !State.Same(q.ProjectId, r.S("projectId")) || !State.Same(q.CertUserID, r.S("userguid")) || !p.Files.TryGetValue(corp.DogId, out var f))
                {
                    return RmErr("您使用的CA不属于该公司，无法加密");
                }
                if (string.IsNullOrEmpty(r.S("encrypttestSM2")))
                {
                    return RmErr("加密数据为空");
                }
                q.Used = true;
                f.EncType = 3;
                f.KeyInfo1 = r.S("encrypttestSM2");
                f.Plain = q.Plain;
                f.UploadTime = DateTime.Now;
                return RmOk(null, "投标文件加密成功");
            };
            Routes["PrilaTro/DecryptCallback"] = r =>
            {
                var q = S.Qrs.Values.FirstOrDefault(x => x.Type == "7" && x.Uuid == r.S("uuid"));
                var p = S.Project(r.S("projectId"));
                var corp = S.Corp(S.Cert(q?.CertUserID)?.UserGuid);
                if (q == null || p == null || corp == null || !p.Files.TryGetValue(corp.DogId, out var f))
                {
                    return RmErr("解密二维码无效");
                }
                if (r.S("decryptStr") != f.Plain)
                {
                    return RmErr("解密结果与投标文件不一致");
                }
                q.Used = true;
                f.FileStatus = 2;
                return RmOk(null, "解密成功");
            };
            Routes["callback/ZGuserAuthCallback"] = r =>
            {
                var q = S.Qrs.Values.FirstOrDefault(x => (x.Type == "0" || x.Type == "9") && x.Payload == r.S("encryptstr"));
                if (q == null || q.Used || DateTime.Now - q.Created > TimeSpan.FromMinutes(30))
                {
                    return new { status = "101", message = "二维码无效或已过期" };
                }
                if (q.Type == "9" && !State.Same(q.CertUserID, r.S("userId")))
                {
                    return new { status = "101", message = "证书用户与二维码不一致" };
                }
                q.Used = true;
                q.CertUserID = r.S("userId");
                return new { status = "100", message = "扫码登录成功" };
            };
            Routes["pdf/InsertScanSign"] = r =>
            {
                if (!S.Qrs.TryGetValue(r.S("docGuid") ?? "", out var q) || q.Type != "8" || q.Payload != r.S("SourceData"))
                {
                    return RmErr("签署文档不存在");
                }
                if (!State.Same(q.CertUserID, r.S("certUserId")) || string.IsNullOrEmpty(r.S("signatureValue")))
                {
                    return RmErr("签名证书与文档不一致");
                }
                q.Used = true;
                var rec = (JObject)r.B.DeepClone();
                rec["Kind"] = "签章";
                rec["Time"] = DateTime.Now;
                S.Records.Add(rec);
                return RmOk(null, "签章成功");
            };
            Routes["Message/SendUserMessage"] = r =>
            {
                if (string.IsNullOrEmpty(r.S("UserGuid")) || string.IsNullOrEmpty(r.S("Text")))
                {
                    return Err("消息接收人和内容不能为空");
                }
                S.Messages.Add(new Msg { UserGuid = r.S("UserGuid"), Text = r.S("Text"), MessageTitle = r.S("MessageTitle"), MessageType = r.I("MessageType"), Pguid = r.S("Pguid"), Name = r.S("Name"), RoleName = r.S("RoleName"), AddTime = DateTime.Now });
                return Ok(null, "发送成功");
            };
            Routes["Message/Index"] = r =>
            {
                var ids = (r.S("UserGuid") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries);
                int type = r.I("MessageType"), size = Math.Max(1, r.I("PageSize")), page = Math.Max(1, r.I("PageIndex"));
                var pg = r.S("Pguid");
                var all = S.Messages.Where(m => (string.IsNullOrEmpty(m.UserGuid) || ids.Any(i => State.Same(i, m.UserGuid)))
                    && (type == 0 || m.MessageType == type) && (string.IsNullOrEmpty(pg) || State.Same(pg, m.Pguid))).OrderByDescending(m => m.AddTime).ToList();
                var list = all.Skip((page - 1) * size).Take(size).Select(m => new { m.UserGuid, m.Text, m.MessageTitle, m.MessageType, m.Pguid, m.Name, m.RoleName, AddTime = m.AddTime.ToString("yyyy-MM-dd HH:mm:ss") });
                return new { code = 200, msg = "成功", result = new { list, pageIndex = page, pageSize = size, total = all.Count } };
            };
            Routes["kbapi/getBaseNews"] = r => S.News.TryGetValue(r.S("typeid") ?? r.S("type") ?? "", out var html) ? Ok(html) : Err("文章不存在");
            Routes["kbapi/GetLastVersion"] = r =>
            {
                S.Version["DowloadUrl"] = $"http://{r.H.Request.Host}/App/kbapi/DownloadApk";
                return Ok(S.Version);
            };
            // The download is not a real installable package: it is one UTF-8 text line with the
            // version followed by 65536 zero bytes, whereas a genuine APK is a ZIP archive that
            // Android can install.
            Routes["kbapi/DownloadApk"] = r => new Raw { Type = "application/vnd.android.package-archive", Bytes = Encoding.UTF8.GetBytes($"QuataNo {S.Version["VersionNumber"]} ({S.Version["VersionCode"]})\n").Concat(new byte[65536]).ToArray() };
            Routes["FlySMQ/BHBid"] = r =>
            {
                var p = S.Project(r.S("projectBidGuid"));
                if (p == null)
                {
                    return RmErr("项目不存在");
                }
                return RmOk(p.Bids.Select(b => new { ProjectBidId = b.BidID, ProjectBidName = b.BidName, b.MarginAmount, b.BzjEndDate, ProjectBidGuid = b.BidGuid }).ToList());
            };
            Routes["FlySMQ/BHLgNo"] = r =>
            {
                var (p, b) = S.Bid(r.S("projectBidId"));
                if (b == null)
                {
                    return RmErr("标段不存在");
                }
                if (b.MarginAmount == 0)
                {
                    return RmErr("保证金金额为0，无法申请电子保函");
                }
                var key = r.S("AppUserKey") + "|" + b.BidID;
                if (!S.Guarantees.TryGetValue(key, out var g))
                {
                    S.Guarantees[key] = g = JObject.FromObject(new { KeyGuid = Guid.NewGuid().ToString(), ProjectBidId = b.BidID.ToString(), GuaranteeNumber = $"BH{DateTime.Now:yyyyMMdd}{NewCode(6)}", AppUserKey = r.S("AppUserKey") });
                }
                return RmOk(g);
            };
            Routes["FlySMQ/BHOrg"] = r => RmOk(S.Products);
            Routes["FlySMQ/BHApply"] = r =>
            {
                var g = S.Guarantees.Values.FirstOrDefault(x => State.Same((string)x["KeyGuid"], r.S("KeyGuid")));
                var prod = S.Products.FirstOrDefault(x => (string)x["APPID"] == r.S("ProductNo"));
                if (g == null || (string)g["ProjectBidId"] != r.S("ProjectBidId"))
                {
                    return RmErr("请先获取电子保函编码");
                }
                if (prod == null)
                {
                    return RmErr("保函产品不存在");
                }
                var id = Guid.NewGuid().ToString("N");
                S.Records.Add(JObject.FromObject(new { Kind = "保函申请", Id = id, Guarantee = g, ProductNo = r.S("ProductNo"), CorpName = r.S("CorpName"), SocialCreditCode = r.S("SocialCreditCode"), Time = DateTime.Now }));
                return RmOk(new { ApplyUrl = $"http://{r.H.Request.Host}/FlySMQ/BHOrder/{id}" }, "申请已提交");
            };
            Routes["FlySMQ/BHOrder"] = r =>
            {
                var a = S.Records.FirstOrDefault(x => (string)x["Id"] == r.Tail);
                var html = a == null ? "<p>订单不存在</p>" : $"<h3>电子保函申请</h3><p>保函编码：{a["Guarantee"]["GuaranteeNumber"]}</p><p>产品：{a["ProductNo"]}</p><p>申请单位：{a["CorpName"]}（{a["SocialCreditCode"]}）</p>";
                return new Raw { Type = "text/html; charset=utf-8", Bytes = Encoding.UTF8.GetBytes("<html><body>" + html + "</body></html>") };
            };
        }

        // A round red seal as a 96x96 RGBA PNG (ring plus a small rotated mark).
        static byte[] SealPng(int angle)
        {
            const int n = 96;
            var raw = new byte[n * (n * 4 + 1)];
            double a = angle * Math.PI / 180;
            for (int y = 0; y < n; y++)
            {
                for (int x = 0; x < n; x++)
                {
                    double dx = x - 47.5, dy = y - 47.5, d = Math.Sqrt(dx * dx + dy * dy);
                    double u = dx * Math.Cos(a) + dy * Math.Sin(a), v = -dx * Math.Sin(a) + dy * Math.Cos(a);
                    bool on = (d > 40 && d < 46) || (Math.Abs(u) < 14 && Math.Abs(v) < 14 && Math.Abs(u) + Math.Abs(v) < 16);
                    int i = y * (n * 4 + 1) + 1 + x * 4;
                    raw[i] = 220;
                    raw[i + 3] = (byte)(on ? 255 : 0);
                }
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[] { 0, 0, 0, n, 0, 0, 0, n, 8, 6, 0, 0, 0 };
            Chunk(png, "IHDR", ihdr);
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true))
            {
                zs.Write(raw);
            }
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var t = Encoding.ASCII.GetBytes(type);
            s.Write(BitConverter.GetBytes(data.Length).Reverse().ToArray());
            s.Write(t);
            s.Write(data);
            uint crc = 0xFFFFFFFF;
            foreach (var b in t.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            s.Write(BitConverter.GetBytes(~crc).Reverse().ToArray());
        }
    }
}
