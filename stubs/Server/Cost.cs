// Stand-in for the cost-engineering host (erp.example: qdgczjdsj/api/.../Gczj, portal upload,
// Workstation share and image pages) and for the platform staff's console (/operator/...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Program
    {
        static IEnumerable<Node> Walk(IEnumerable<Node> nodes) => (nodes ?? new List<Node>()).SelectMany(n => new[] { n }.Concat(Walk(n.Children)));

        static List<JObject> Imgs(int qdId) => S.Images.TryGetValue(qdId, out var l) ? l : S.Images[qdId] = new List<JObject>();

        static void MapCost()
        {
            Routes["Gczj/GetMyProjects"] = r => new { code = "200", data = S.CostProjects.Where(p => p.Members.Contains(r.S("idCard") ?? "")).ToList() };
            Routes["Gczj/GetFileOrgList"] = r => new { code = "200", data = S.CostProjects.FirstOrDefault(p => p.Id == r.S("id"))?.Children ?? Walk(S.CostProjects.SelectMany(p => p.Children)).FirstOrDefault(n => n.Id == r.S("id"))?.Children ?? new List<Node>() };
            Routes["Gczj/GetQDList"] = r =>
            {
                var items = Walk(S.CostProjects.SelectMany(p => p.Children)).FirstOrDefault(n => n.Id == r.S("id"))?.Items ?? new List<JObject>();
                return new { code = "200", data = items.Select(i => { var o = (JObject)i.DeepClone(); o["ImgCount"] = Imgs((int)i["Id"]).Count; return o; }).ToList() };
            };
            Routes["Gczj/GetQDImgList"] = r => new { code = "200", data = Imgs(r.I("id")).Select(i => new { FileName = (string)i["FileName"], Remark = (string)i["Remark"], IsVideo = (bool)i["IsVideo"], Href = $"http://{r.H.Request.Host}/qdgczjdsj/FlyFile/Files/{i["File"]}" }) };
            Routes["FlyFile/Files"] = r =>
            {
                var file = Path.Combine(S.DataDir, "uploads", Path.GetFileName(r.Tail ?? ""));
                if (!File.Exists(file))
                {
                    return Err("文件不存在");
                }
                var ext = Path.GetExtension(file).ToLowerInvariant();
                return new Raw { Bytes = File.ReadAllBytes(file), Type = ext == ".mp4" ? "video/mp4" : ext == ".png" ? "image/png" : "image/jpeg" };
            };
            Routes["Workstation/GetQDImgs"] = r =>
            {
                var html = string.Concat(Imgs(r.I("qdid")).Select(i => $"<div>{((bool)i["IsVideo"] ? "<video controls" : "<img")} src=\"../Files/{i["File"]}\" width=\"300\">{((bool)i["IsVideo"] ? "</video>" : "")}<p>{i["Remark"]}</p></div>"));
                return new Raw { Type = "text/html; charset=utf-8", Bytes = Encoding.UTF8.GetBytes($"<html><body><h3>清单图片</h3>{(html.Length == 0 ? "暂无图片" : html)}</body></html>") };
            };
            Routes["Gczj/UploadBinary"] = r =>
            {
                int id = r.I("TenderId");
                if (!Walk(S.CostProjects.SelectMany(p => p.Children)).Any(n => n.Items?.Any(i => (int)i["Id"] == id) == true))
                {
                    return new { code = "400", msg = "清单不存在" };
                }
                var body = r.S("FileBody");
                if (string.IsNullOrEmpty(body))
                {
                    return new { code = "400", msg = "请上传图片" };
                }
                var name = r.S("Name") ?? "file.png";
                Imgs(id).Add(JObject.FromObject(new { FileName = name, Remark = r.S("Remark"), IsVideo = name.EndsWith(".mp4", StringComparison.OrdinalIgnoreCase), File = SaveFile("uploads", name, Convert.FromBase64String(body)) }));
                return new { code = "200", msg = "上传成功" };
            };
            Routes["Gczj/GetPeriodList"] = r => new { Result = true, data = S.Periods };
            Routes["Gczj/GetWlGroup"] = r =>
            {
                int qd = r.I("qdid");
                var item = Walk(S.CostProjects.SelectMany(p => p.Children)).SelectMany(n => n.Items ?? new List<JObject>()).FirstOrDefault(i => (int)i["Id"] == qd);
                var recs = S.Materials.Where(m => (string)m["Period"] == r.S("periodid") && (int)m["QdId"] == qd).ToList();
                if (item == null)
                {
                    return new { code = 400, msg = "清单不存在", data = (object)null };
                }
                Func<IEnumerable<JObject>, IEnumerable<float>> ps = l => l.Select(m => (float)m["P"]);
                var total = recs.GroupBy(m => (int)m["Group"]).Select(g => new
                {
                    Index = g.Key, Count = g.Count(), MAX = ps(g).Max(), MIN = ps(g).Min(), AVG1 = (float?)Math.Round(ps(g).Average(), 2), Count1 = g.Select(m => (string)m["C"]).Distinct().Count(),
                    MAX1 = ps(g).Max(), MIN1 = ps(g).Min(), MinRCJ = ps(g).Min(), MaxRCJ = ps(g).Max(), QdIdStr = qd.ToString(),
                    Group = g.GroupBy(m => (string)m["C"]).Select(c => new
                    {
                        C = c.Key, N = (string)c.First()["N"], U = (string)c.First()["U"], K = c.Count(), MAX = (float?)ps(c).Max(), MIN = (float?)ps(c).Min(),
                        AVG = (float?)Math.Round(ps(c).Average(), 2), MinP = ps(c).Min(), MaxP = ps(c).Max(), Percentage = (float?)Math.Round(100.0 * ps(c).Sum() / ps(g).Sum(), 2)
                    }).ToList()
                }).ToList();
                return new
                {
                    code = 200, msg = recs.Count == 0 ? "本期无物料记录" : "成功",
                    data = new
                    {
                        Qkid = qd, Number = (string)item["Number"], QdParamResult = (string)item["Name"], Unit = (string)item["Unit"],
                        MinRCJ = recs.Count == 0 ? 0 : ps(recs).Min(), MaxRCJ = recs.Count == 0 ? 0 : ps(recs).Max(), AvgRCJ = recs.Count == 0 ? (float?)null : (float)Math.Round(ps(recs).Average(), 2),
                        MinPrice = recs.Count == 0 ? 0 : ps(recs).Min(), MaxPrice = recs.Count == 0 ? 0 : ps(recs).Max(), AvgPrice = recs.Count == 0 ? (float?)null : (float)Math.Round(ps(recs).Average(), 2),
                        TotalList = total
                    }
                };
            };
            Routes["Workstation/ShareCallback"] = r =>
            {
                var id = r.S("qrcode") ?? "";
                if (!S.Qrs.TryGetValue(id, out var q) || q.Type != "share" || q.Used || DateTime.Now - q.Created > TimeSpan.FromMinutes(30))
                {
                    return new { code = 400, msg = "共享二维码已过期" };
                }
                var p = S.CostProjects.First(x => x.Id == q.ProjectId);
                if (string.IsNullOrEmpty(r.S("idCard")))
                {
                    return new { code = 400, msg = "缺少身份证号" };
                }
                q.Used = true;
                if (!p.Members.Contains(r.S("idCard")))
                {
                    p.Members.Add(r.S("idCard"));
                }
                return new { code = 200, msg = "共享成功", data = p.Name };
            };
        }

        // The platform staff's console: plain JSON, parameters in the query string.
        static object Operator(string what, Req r)
        {
            switch (what)
            {
                case "sms":
                    return new { phone = r.S("phone"), code = S.Sms.TryGetValue(r.S("phone") ?? "", out var s) ? s.Code : null };
                case "flow":
                    {
                        var p = S.Project(r.S("project"));
                        if (p == null)
                        {
                            return Err("项目不存在");
                        }
                        int to = r.I("to") > 0 ? r.I("to") : p.FlowID + 1;
                        if (to < 1 || to > 6)
                        {
                            return Err("流程只有1-5（6为开标结束）");
                        }
                        if (p.FlowID == 3 && to > 3)
                        {
                            foreach (var f in p.Files.Values.Where(f => f.FileStatus != 2))
                            {
                                f.FileStatus = f.EncType == 3 ? 3 : 2; // not phone-encrypted: decrypted on the web; phone files not decrypted fail
                            }
                        }
                        p.FlowID = to;
                        p.FlowStart[to] = DateTime.Now;
                        string[] names = { "", "签到", "开标", "解密", "唱标", "报价确认", "开标结束" };
                        foreach (var f in p.Files.Values)
                        {
                            Notify(S.CorpByDog(f.DogId)?.UserGuid, 2, $"{p.ProjectName}进入{names[to]}环节", "开标", p.KeyGuid);
                        }
                        return Ok(new { p.ID, p.KeyGuid, p.FlowID, Stage = names[to], IstTime = p.IstTime(to) });
                    }
                case "xs":
                    {
                        var p = S.Project(r.S("project"));
                        if (p?.XS == null)
                        {
                            return Err("项目没有系数抽取");
                        }
                        p.XS["Status"] = r.I("status");
                        if (r.I("status") == 2)
                        {
                            var vals = ((string)p.XS["Value"]).Split(';');
                            p.XS["Result"] = double.Parse(vals[S.Rnd.Next(vals.Length)]);
                        }
                        return Ok(p.XS);
                    }
                case "round/start":
                case "round/end":
                    {
                        var (p, b) = S.Bid(r.S("bid"));
                        if (b == null || b.Goods.Count == 0)
                        {
                            return Err("标段不存在或没有报价货物");
                        }
                        Tick(p, b);
                        var last = b.Rounds.Last();
                        if (what == "round/end")
                        {
                            if (last.Status != 2)
                            {
                                return Err("没有进行中的报价轮次");
                            }
                            last.End = DateTime.Now;
                            Tick(p, b);
                            return Ok(new { b.BidGuid, last.RoundTime, b.DlbjStatus, Totals = last.Prices.Keys.ToDictionary(d => d, d => State.Total(b, last, d)) });
                        }
                        if (last.Status == 2 || b.DlbjStatus == 2)
                        {
                            return Err(b.DlbjStatus == 2 ? "多轮报价已结束" : "上一轮报价尚未结束");
                        }
                        var round = new Round { RoundTime = last.RoundTime + 1, Status = 2, Start = DateTime.Now, End = DateTime.Now.AddSeconds(r.I("seconds") > 0 ? r.I("seconds") : 300), IsLast = r.S("last") == "1" };
                        foreach (var d in b.Bidders.Where(d => !d.Denied))
                        {
                            round.Prices[d.DogId] = new Dictionary<string, double>(last.Prices[d.DogId]);
                            Notify(S.CorpByDog(d.DogId)?.UserGuid, 60, $"第{round.RoundTime}轮报价开始", "多轮报价", p.KeyGuid, b.BidGuid, $"{p.ProjectName}::{b.BidName}第{round.RoundTime}轮报价开始");
                        }
                        b.Rounds.Add(round);
                        b.DlbjStatus = 1;
                        return Ok(new { b.BidGuid, round.RoundTime, round.End, round.IsLast });
                    }
                case "message":
                    {
                        var to = r.S("user");
                        var u = S.UserByKey(to);
                        if (string.IsNullOrEmpty(to) || string.IsNullOrEmpty(r.S("text")))
                        {
                            return Err("user 和 text 不能为空");
                        }
                        var m = new Msg { UserGuid = u?.AppUserKey ?? to, Text = r.S("text"), MessageTitle = r.S("title") ?? "系统消息", MessageType = r.I("type") > 0 ? r.I("type") : 50, Pguid = r.S("project"), AddTime = DateTime.Now };
                        S.Messages.Add(m);
                        foreach (var id in u == null ? new[] { to } : u.Corps.Append(u.AppUserKey))
                        {
                            Notify(id, r.I("type") > 0 ? r.I("type") : 5, m.Text, m.MessageTitle, m.Pguid, S.Bid(r.S("bid")).Item2?.BidGuid);
                        }
                        return Ok(m);
                    }
                case "version":
                    S.Version["VersionCode"] = r.I("code");
                    S.Version["VersionNumber"] = r.S("number") ?? S.Version["VersionNumber"];
                    S.Version["NeedUpdate"] = r.I("need");
                    return Ok(S.Version);
                case "qr":
                    return IssueQr(r);
                case "busy":
                    return Busy(r);
                default:
                    return Err("未知操作");
            }
        }

        static object IssueQr(Req r)
        {
            var type = r.S("type") ?? "";
            var id = Guid.NewGuid().ToString("N").Substring(0, 12);
            var q = new Qr { Surlid = id, Type = type, Created = DateTime.Now, CertUserID = r.S("cert") };
            if (type == "share")
            {
                q.ProjectId = r.S("project");
                if (S.CostProjects.All(p => p.Id != q.ProjectId))
                {
                    return Err("造价项目不存在");
                }
                S.Qrs[id] = q;
                return Ok(new { surlid = id, qr = "GCZJSHARE?" + id });
            }
            var c = S.Cert(q.CertUserID);
            if (c == null)
            {
                return Err("证书用户不存在");
            }
            q.UserId = c.UserGuid;
            var nonce = NewCode(8);
            switch (type)
            {
                case "1":
                case "2":
                case "4":
                case "5":
                case "6":
                case "9":
                    q.DyStr = type == "1" ? c.Phone : type;
                    q.Payload = $"sfqr:{type}:{c.CertUserID}:{nonce}";
                    break;
                case "0":
                    q.DyStr = "0";
                    q.Payload = "login:" + nonce;
                    break;
                case "3":
                case "7":
                    {
                        var p = S.Project(r.S("project"));
                        var corp = S.Corp(c.UserGuid);
                        if (p == null || corp == null || !p.Files.TryGetValue(corp.DogId, out var f))
                        {
                            return Err("项目不存在或该证书单位未参与此项目");
                        }
                        if (type == "7" && string.IsNullOrEmpty(f.KeyInfo1))
                        {
                            return Err("该单位的投标文件尚未加密（callback/encrypt）");
                        }
                        q.ProjectId = p.KeyGuid;
                        q.Uuid = Guid.NewGuid().ToString();
                        q.Plain = type == "3" ? $"{p.ProjectCode}|{corp.SocialCreditCode}|{NewCode(16)}" : f.Plain;
                        q.DyStr = type;
                        q.Payload = JsonConvert.SerializeObject(new { uuid = q.Uuid, plainData = new { data = type == "3" ? q.Plain : f.KeyInfo1, username = c.CertUserID, projectId = p.KeyGuid } });
                        break;
                    }
                case "8":
                    q.DyStr = "8";
                    q.Payload = Convert.ToBase64String(Encoding.UTF8.GetBytes(r.S("text") ?? $"待签署文件 {id} {DateTime.Now:yyyy-MM-dd HH:mm:ss}"));
                    break;
                default:
                    return Err("type 应为 0-9 或 share");
            }
            S.Qrs[id] = q;
            return Ok(new { surlid = id, qr = $"http://{r.H.Request.Host}/qr?{id}", stored = $"{q.UserId}!!!{q.DyStr}!!!{q.Payload}" });
        }
    }
}
