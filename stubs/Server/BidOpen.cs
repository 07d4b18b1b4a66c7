// Stand-in for the trading centre's bid-opening API (REQUESTURLGGZY + kbapi/...): project lists,
// sign-in, opening flow, decryption, opening records, confirmation, objections, defence replies
// and multi-round quoting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static partial class Program
    {
        static JObject Obj(string json) => string.IsNullOrWhiteSpace(json) ? new JObject() : JObject.Parse(json);

        static object Trade(Project p, Corp c) => new
        {
            p.KeyGuid, ServerTime = DateTime.Now, p.ProjectName, p.ProjectCode, p.ID, RoomInfo = p.KBRoom, p.CorpDLName, p.CorpZBName,
            p.date_KP, p.KBRoom, p.PBRoom, FlowCodeDzda = p.ProjectCode, p.AreaCode, p.AreaCodeTitle, ZbKindClassID = p.BCodeClass,
            p.BCodeClass, Name = p.ProjectName, BidName = p.Bids.FirstOrDefault()?.BidName, BidID = p.Bids.FirstOrDefault()?.BidID ?? 0,
            DatePBStart = p.date_KP, CurFlowStatus = p.FlowID, p.ZbFlag, ClassId = 5110,
            fid = c != null && p.Files.TryGetValue(c.DogId, out var f) ? f.FileId : (int?)null
        };

        static (Project, Corp, BidFile) Joined(Req r)
        {
            var p = S.Project(r.S("keyValue")) ?? S.Project(r.S("keyguid")) ?? S.Project(r.S("KeyGuid"));
            var c = S.Corp(r.S("userGuid"));
            BidFile f = null;
            if (p != null && c != null)
            {
                p.Files.TryGetValue(c.DogId, out f);
            }
            return (p, c, f);
        }

        // /operator/busy?on=1: the trading centre's database is overloaded and its list queries time out ("104"); on=0 ends it.
        static bool Overloaded;

        static object Busy(Req r)
        {
            Overloaded = r.I("on") == 1;
            return Ok(new { Overloaded });
        }

        static IEnumerable<Bid> BidsOf(Project p, Corp c) => p.Bids.Where(b => c != null && b.Bidders.Any(d => d.DogId == c.DogId));

        // Ends the running round of a section whose time is up, and tells its bidders (61).
        static void Tick(Project p, Bid b)
        {
            var r = b.Rounds.LastOrDefault();
            if (r != null && r.Status == 2 && DateTime.Now >= r.End)
            {
                r.Status = 3;
                r.End = DateTime.Now;
                if (r.IsLast)
                {
                    b.DlbjStatus = 2;
                }
                foreach (var d in b.Bidders)
                {
                    Notify(S.CorpByDog(d.DogId)?.UserGuid, 61, $"第{r.RoundTime}轮报价结束", "多轮报价结束", p.KeyGuid, b.BidGuid, $"{p.ProjectName}::{b.BidName}第{r.RoundTime}轮报价结束");
                }
            }
        }

        static (Project, Bid, Bidder) Quote(Req r)
        {
            var (p, b) = S.Bid(r.S("bidguid"));
            var c = S.Corp(r.S("userguid"));
            if (p == null)
            {
                return (null, null, null);
            }
            Tick(p, b);
            return (p, b, b.Bidders.FirstOrDefault(d => c != null && d.DogId == c.DogId));
        }

        static object Dlbj(Project p, Bid b, Round r, int dogId)
        {
            var prices = r.Prices.TryGetValue(dogId, out var pr) ? pr : new Dictionary<string, double>();
            var corp = S.CorpByDog(dogId);
            return new
            {
                BID = b.BidID, b.BidName, b.BidGuid, r.RoundTime, Operator = p.CorpDLName, RoundStatus = r.Status,
                ActStartTime = r.Start.ToString("yyyy-MM-dd HH:mm:ss"), FinishTime = r.End.ToString("yyyy-MM-dd HH:mm:ss"),
                RoundTake = (int)(r.End - r.Start).TotalMinutes, zbKindClassID = p.BCodeClass,
                ClockTime = r.Status == 2 ? Math.Max(0, (int)(r.End - DateTime.Now).TotalSeconds) : 0, r.IsLast,
                IsTotalPrice = false, IsSubmited = r.Status != 2 || r.Submitted.Contains(dogId), IsRoundRunning = r.Status == 2,
                Price_Unit = 0, Price_Unit_Des = "元", Message = "", TotalPrice = State.Total(b, r, dogId).ToString("F2"), ProjName = p.ProjectName,
                MxList = b.Goods.Select((g, i) => new
                {
                    BID = b.BidID, b.BidName, b.BidGuid, r.RoundTime, corp?.CorpName, DogID = dogId, GoodsID = i + 1, g.GoodsName,
                    Price = prices.TryGetValue(g.GoodsGuid, out var v) ? v : 0, g.Number, g.Spec, g.GoodsGuid, g.Unit
                })
            };
        }

        static void MapBidOpen()
        {
            Routes["kbapi/getProjectList"] = r =>
            {
                if (Overloaded)
                {
                    return Err("请求服务超时", null, "104");
                }
                var pg = Obj(r.S("pagination"));
                var q = Obj(r.S("queryJson"));
                int rows = Math.Max(1, pg.Value<int?>("rows") ?? 10), page = Math.Max(1, pg.Value<int?>("page") ?? 1);
                var from = q.Value<DateTime?>("StartTime") ?? q.Value<DateTime?>("date_KP");
                var to = q.Value<DateTime?>("EndTime") ?? q.Value<DateTime?>("date_KP2");
                var text = q.Value<string>("SearchText") ?? q.Value<string>("name");
                int? cls = q.Value<int?>("bCodeclass"), status = q.Value<int?>("status");
                bool mine = q.Value<int?>("_isAll") == 1;
                var corp = S.Corp(r.S("userGuid"));
                var list = S.Projects.Where(p =>
                    (from == null || p.date_KP >= from) && (to == null || to < from || p.date_KP <= to)
                    && (string.IsNullOrEmpty(text) || p.ProjectName.Contains(text) || p.ProjectCode.Contains(text))
                    && (cls == null || cls < 0 || (cls == 1) == (p.BCodeClass == 1))
                    && (status != 0 || p.date_KP > DateTime.Now)
                    && (!mine || corp != null && p.Files.ContainsKey(corp.DogId)));
                return Ok(list.OrderByDescending(p => p.date_KP).Skip((page - 1) * rows).Take(rows).Select(p => Trade(p, corp)).ToList());
            };
            Routes["kbapi/getDetailFormData"] = r =>
            {
                var (p, c, f) = Joined(r);
                if (p == null)
                {
                    return Err("项目不存在");
                }
                if (f == null)
                {
                    return Err("未加入到此项目");
                }
                return Ok(new
                {
                    id = f.FileId, p.ProjectName, p.KeyGuid, DatePBStart = p.date_KP, EndTime = p.IstTime(p.FlowID), Corp_DL = p.CorpDLName,
                    f.UploadTime, FileStatus = f.FileStatus.ToString(), ZGSCStatus = "通过", f.IsSign, SignId = f.IsSign ? f.FileId : (int?)null,
                    f.SignTime, FlowStatus = 1, p.FlowID, f.FileId, f.KeyInfo1, KeyInfo2 = (string)null, f.SignPZ, ClassId = "5110",
                    f.EncType, EncType2 = 0, Title = p.ProjectName, IsBidOpen = p.FlowID >= 2
                });
            };
            Routes["kbapi/setSignStatus"] = r =>
            {
                var (p, c, f) = Joined(r);
                if (f == null)
                {
                    return Err(p == null ? "项目不存在" : "未加入到此项目，无法签到");
                }
                if (f.IsSign)
                {
                    return Ok(null, "已签到");
                }
                if (p.FlowID > 2)
                {
                    return Err("签到时间已截止");
                }
                f.IsSign = true;
                f.SignTime = DateTime.Now;
                f.SignPZ = $"/kbapi/SignPZ/{p.ID}-{c.DogId}.pdf";
                return Ok(null, "签到成功");
            };
            Routes["kbapi/SignPZ"] = r =>
            {
                var parts = (r.Tail ?? "").Replace(".pdf", "").Split('-');
                var p = S.Project(parts[0]);
                if (p == null || parts.Length < 2 || !int.TryParse(parts[1], out var dog) || !p.Files.TryGetValue(dog, out var f) || !f.IsSign)
                {
                    return Err("签到凭证不存在");
                }
                return new Raw { Type = "application/pdf", Bytes = Pdf("Sign-in receipt", "Project: " + p.ProjectCode, "Bidder: " + S.CorpByDog(dog)?.SocialCreditCode, "Signed: " + f.SignTime?.ToString("yyyy-MM-dd HH:mm:ss")) };
            };
            Routes["web/viewer.html"] = r => new Raw
            {
                Type = "text/html; charset=utf-8",
                Bytes = Encoding.UTF8.GetBytes($"<html><body><h3>签到凭证</h3><a href=\"{r.S("file")}\">{r.S("file")}</a><iframe src=\"{r.S("file")}\" width=\"100%\" height=\"90%\"></iframe></body></html>")
            };
            Routes["kbapi/getFlowId"] = r =>
            {
                var p = S.Project(r.S("keyValue")) ?? S.Project(r.S("KeyGuid"));
                if (p == null)
                {
                    return Err("项目不存在");
                }
                int n = r.I("FlowId") > 0 ? r.I("FlowId") : p.FlowID;
                if (p.FlowID < n)
                {
                    return Err("流程尚未开始");
                }
                return Ok(new { FlowID = n, FlowStatus = p.FlowID > n ? 2 : 1, IstTime = p.IstTime(n) });
            };
            Routes["kbapi/getServerTime"] = r => Ok(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Routes["kbapi/getCQXSInfo"] = r =>
            {
                var xs = S.Project(r.S("Pguid"))?.XS;
                if (xs == null || xs.Value<int?>("Status") != r.I("Staus"))
                {
                    return Err("无系数抽取信息");
                }
                return Ok(new { BidName = (string)xs["BidName"], Code = (string)xs["Code"], Value = (string)xs["Value"], Result = (double?)xs["Result"] ?? 0 });
            };
            Routes["kbapi/getDecryptData"] = r =>
            {
                int id = r.I("keyValue");
                var p = S.Projects.FirstOrDefault(x => x.Files.Values.Any(f => f.FileId == id));
                var f = p?.Files.Values.First(x => x.FileId == id);
                if (f == null)
                {
                    return Err("投标文件不存在");
                }
                return Ok(new
                {
                    ID = f.FileId, PGuid = p.KeyGuid, S.CorpByDog(f.DogId)?.UserGuid, DogID = f.DogId, UploadID = f.FileId, FileStatus = f.FileStatus,
                    FileKind = f.EncType, StrFileStatus = f.FileStatus == 2 ? "已解密" : f.FileStatus == 1 ? "解密中" : "未解密", f.UploadTime, IsrtTime = f.UploadTime
                });
            };
            Routes["kbapi/decrptPlanNew"] = r =>
            {
                var (p, c, f) = Joined(r);
                if (f == null)
                {
                    return Err(p == null ? "项目不存在" : "未加入到此项目");
                }
                if (p.FlowID != 3)
                {
                    return Err("当前不在解密环节");
                }
                if (f.FileStatus == 2)
                {
                    return Err("投标文件已解密");
                }
                if (f.EncType != 3)
                {
                    return Err("投标文件未使用手机证书加密，请前往网页解密");
                }
                return Ok(null, "已发起解密");
            };
            Routes["kbapi/decrptPlanApply"] = r =>
            {
                var (p, c, f) = Joined(r);
                var msg = (r.B["encMsg"] as JArray)?.FirstOrDefault()?.ToString();
                if (f == null || p.FlowID != 3 || f.FileStatus == 2)
                {
                    return Err(f == null ? "投标文件不存在" : "当前不能解密");
                }
                if (msg != f.Plain)
                {
                    return Err("解密失败：解密结果与投标文件不一致");
                }
                f.FileStatus = 2;
                return Ok(null, "解密成功");
            };
            Routes["kbapi/getCBFormData"] = r =>
            {
                var p = S.Project(r.S("keyValue")) ?? S.Project(r.S("KeyGuid"));
                if (p == null)
                {
                    return Err("项目不存在");
                }
                const string cols = "投标人:corpname|投标报价(元):sum_zj|工期:gq";
                return Ok(p.Bids.Select(b => new
                {
                    id = b.BidID.ToString(), b.Code, bidName = b.BidName, keyguid = p.KeyGuid, zbFileClassID = 0, bidGuid = b.BidGuid,
                    BidTable = b.Bidders.Where(d => p.FlowID >= 4 && p.Files[d.DogId].FileStatus == 2).Select(d => new
                    {
                        corpname = S.CorpByDog(d.DogId)?.CorpName, sum_zj = d.Price, gq = d.Days, price_unit = 0, Columnshow = cols
                    }),
                    Columnshow = cols, b.KZJ, b.XS
                }).ToList());
            };
            Routes["kbapi/getKBJLFormData"] = r =>
            {
                var (p, c, f) = Joined(r);
                if (f == null)
                {
                    return Err(p == null ? "项目不存在" : "未加入到此项目");
                }
                if (p.FlowID < 5)
                {
                    return Err("尚未进入报价确认环节");
                }
                return Ok(BidsOf(p, c).Select(b =>
                {
                    var d = b.Bidders.First(x => x.DogId == c.DogId);
                    return new
                    {
                        Id = f.FileId, dogid = c.DogId, corpname = c.CorpName, zlsm = "", projectgq = d.Days, sum_zj = d.Price.ToString("F2"), sum_qd = d.Price,
                        sum_qt = 0m, userguid = c.UserGuid, signadatetime = f.ConfirmTime, isqian = f.Confirmed ? "已确认" : "未确认",
                        bcodeclass = p.BCodeClass, bidname = b.BidName, keyguid = p.KeyGuid, bstatus = d.Denied ? "废标" : "正常", hbcontent = ""
                    };
                }).ToList());
            };
            Routes["kbapi/setKBJLSign"] = r =>
            {
                var (p, c, f) = Joined(r);
                if (f == null)
                {
                    return Err(p == null ? "项目不存在" : "未加入到此项目");
                }
                if (p.FlowID != 5)
                {
                    return Err("当前不在报价确认环节");
                }
                if (f.Confirmed)
                {
                    return Ok(null, "报价已确认");
                }
                if (DateTime.Now > p.IstTime(5))
                {
                    return Err("确认时间已过，超时未确认");
                }
                f.Confirmed = true;
                f.ConfirmTime = DateTime.Now;
                return Ok(null, "报价确认成功");
            };
            Routes["kbapi/setKBGCQuery"] = r =>
            {
                var p = S.Project(r.S("Keyguid"));
                if (p == null)
                {
                    return Err("项目不存在");
                }
                var body = r.S("FileBody");
                if (string.IsNullOrEmpty(body) || string.IsNullOrEmpty(r.S("FileName")))
                {
                    return Err("请添加质疑函附件");
                }
                var rec = (JObject)r.B.DeepClone();
                rec.Remove("FileBody");
                rec["Kind"] = "质疑";
                rec["File"] = SaveFile("queries", r.S("FileName"), Convert.FromBase64String(body));
                rec["Time"] = DateTime.Now;
                S.Records.Add(rec);
                return Ok(null, "质疑提交成功");
            };
            Routes["kbapi/setKBGCYY"] = r =>
            {
                var (p, b) = S.Bid(r.S("BidID"));
                if (b == null)
                {
                    return Err("标段不存在");
                }
                if (!b.Bidders.Any(d => d.DogId == r.I("DogId")))
                {
                    return Err("未参与此标段，不能提出异议");
                }
                if (string.IsNullOrWhiteSpace(r.S("TxtContent")))
                {
                    return Err("请填写异议内容");
                }
                var rec = (JObject)r.B.DeepClone();
                rec["Kind"] = "异议";
                rec["Time"] = DateTime.Now;
                S.Records.Add(rec);
                return Ok(null, "异议提交成功");
            };
            Routes["kbapi/getBidList"] = r =>
            {
                var p = S.Project(r.S("Item2"));
                var c = S.Corp(r.S("Item1")) ?? S.CorpByDog(r.I("Item3"));
                var list = p == null ? new List<object>() : BidsOf(p, c).Where(b => r.I("Item4") != 1 || b.Replies.Count > 0).Select(b => (object)new
                {
                    BidInfoId = b.BidID, b.Code, b.BidName, b.BidGuid, zbBidKindClassID = p.BCodeClass, ProjectInfoId = p.ID, ProjectGuid = p.KeyGuid,
                    p.ProjectName, p.ZbFlag, DatePBStart = p.date_KP.ToString("yyyy-MM-dd HH:mm:ss")
                }).ToList();
                return list.Count == 0 ? Err("暂无可选标段") : Ok(list);
            };
            Routes["kbapi/TbCorpReplyInfo"] = r =>
            {
                var (p, b) = S.Bid(r.S("BidGuid"));
                var c = S.Corp(r.S("UserGuid"));
                var d = b?.Bidders.FirstOrDefault(x => c != null && x.DogId == c.DogId);
                if (d == null)
                {
                    return Err("未参与此标段");
                }
                return Ok(b.Replies.Select((q, i) => new
                {
                    ID = i + 1, SubID = b.BidID, KeyGuid = $"{b.BidGuid}-{i + 1}", ReplySubject = q, CreateTime = b.ReplyEnd.AddMinutes(-b.ReplyMinutes).ToString("yyyy-MM-dd HH:mm:ss"),
                    SubjectType = "问答", tbCorpID = c.DogId, tbCorpName = c.CorpName, ReplyContent = d.Answers.TryGetValue($"{b.BidGuid}-{i + 1}", out var a) ? a : null,
                    TimeLimit = b.ReplyMinutes, IsFinished = d.ReplyFinished ? 1 : 0, RowIndex = i + 1, StopTime = b.ReplyEnd.ToString("yyyy-MM-dd HH:mm:ss"),
                    RemainSec = Math.Max(0, (int)(b.ReplyEnd - DateTime.Now).TotalSeconds)
                }).ToList());
            };
            Routes["kbapi/SaveContent"] = r =>
            {
                var (p, b) = S.Bid(r.S("BidGuid") ?? r.S("Bidid"));
                var c = S.Corp(r.S("UserGuid"));
                var d = b?.Bidders.FirstOrDefault(x => c != null && x.DogId == c.DogId);
                if (d == null)
                {
                    return Err("未参与此标段");
                }
                if (d.ReplyFinished)
                {
                    return Err("答辩已提交，不能修改");
                }
                if (DateTime.Now > b.ReplyEnd)
                {
                    return Err("答辩已截止");
                }
                foreach (var ci in (r.B["ContentInfos"] as JArray) ?? new JArray())
                {
                    d.Answers[(string)ci["ItemKeyGuid"] ?? ""] = (string)ci["Content"];
                }
                d.ReplyFinished = r.I("IsFinal") == 1;
                return Ok(null, d.ReplyFinished ? "提交成功" : "保存成功");
            };
            Routes["kbapi/isDenied"] = r =>
            {
                var (p, b, d) = Quote(r);
                return d == null ? Err("未参与此标段", false) : Ok(d.Denied);
            };
            Routes["kbapi/getDLBJFlowStatus"] = r =>
            {
                var (p, b, d) = Quote(r);
                return Ok(b == null || d == null ? "-1" : b.DlbjStatus.ToString());
            };
            Routes["kbapi/IsMaxRoundRunning"] = r =>
            {
                var (p, b, d) = Quote(r);
                return d == null ? Err("未参与此标段", false) : Ok(b.Rounds.LastOrDefault()?.Status == 2);
            };
            Routes["kbapi/getCurRoundInfoNew"] = r =>
            {
                var (p, b, d) = Quote(r);
                var cur = b?.Rounds.LastOrDefault(x => x.Status == 2);
                if (d == null || cur == null)
                {
                    return Err("当前没有进行中的报价轮次", new JArray());
                }
                return Ok(new[] { Dlbj(p, b, cur, d.DogId) });
            };
            Routes["kbapi/getFinishedRoundInfoNew"] = r =>
            {
                var (p, b, d) = Quote(r);
                if (d == null)
                {
                    return Err("未参与此标段", new JArray());
                }
                return Ok(b.Rounds.Where(x => x.Status == 3).Select(x => Dlbj(p, b, x, d.DogId)).ToList());
            };
            Routes["kbapi/changeGoodsPrice"] = r =>
            {
                var (p, b, d) = Quote(r);
                var cur = b?.Rounds.LastOrDefault(x => x.Status == 2);
                var err = QuoteCheck(b, d, cur, r);
                if (err != null)
                {
                    return err;
                }
                var g = b.Goods.FirstOrDefault(x => State.Same(x.GoodsGuid, r.S("GoodsGuid")));
                if (g == null)
                {
                    return Err("货物不存在");
                }
                if (!double.TryParse(r.S("newPrice"), out var price) || price <= 0)
                {
                    return Err("输入的格式不正确");
                }
                cur.Prices[d.DogId][g.GoodsGuid] = price;
                return Ok(State.Total(b, cur, d.DogId).ToString("F2"));
            };
            Routes["kbapi/submitTotalPrice"] = r =>
            {
                var (p, b, d) = Quote(r);
                var cur = b?.Rounds.LastOrDefault(x => x.Status == 2);
                var err = QuoteCheck(b, d, cur, r);
                if (err != null)
                {
                    return err;
                }
                var total = State.Total(b, cur, d.DogId);
                if (!double.TryParse(r.S("TotalPrice"), out var given) || Math.Abs(given - total) > 0.005)
                {
                    return Err($"报价总价与货物明细不一致（应为{total:F2}）");
                }
                cur.Submitted.Add(d.DogId);
                return Ok(total.ToString("F2"), "本轮报价提交成功");
            };
            Routes["kbapi/exitRoundPrice"] = r =>
            {
                var (p, b, d) = Quote(r);
                if (d == null)
                {
                    return Err("未参与此标段");
                }
                d.Denied = true;
                return Ok(null, "已放弃报价");
            };
        }

        static object QuoteCheck(Bid b, Bidder d, Round cur, Req r)
        {
            if (d == null)
            {
                return Err("未参与此标段");
            }
            if (d.Denied)
            {
                return Err("已废标或已放弃报价");
            }
            if (cur == null || r.I("RoundTime") != cur.RoundTime)
            {
                return Err("本轮报价未开始或已结束");
            }
            if (cur.Submitted.Contains(d.DogId))
            {
                return Err("本轮报价已提交");
            }
            return null;
        }

        // A one-page PDF (Helvetica, ASCII lines), e.g. a sign-in receipt.
        static byte[] Pdf(params string[] lines)
        {
            var text = "BT /F1 14 Tf 50 360 Td " + string.Join(" 0 -24 Td ", lines.Select(l => "(" + l.Replace("(", "[").Replace(")", "]") + ") Tj")) + " ET";
            var objs = new[]
            {
                "<</Type/Catalog/Pages 2 0 R>>", "<</Type/Pages/Kids[3 0 R]/Count 1>>",
                "<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 420]/Contents 4 0 R/Resources<</Font<</F1 5 0 R>>>>>>",
                $"<</Length {text.Length}>>stream\n{text}\nendstream", "<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>"
            };
            var sb = new StringBuilder("%PDF-1.4\n");
            var offs = new List<int>();
            for (int i = 0; i < objs.Length; i++)
            {
                offs.Add(sb.Length);
                sb.Append($"{i + 1} 0 obj{objs[i]}endobj\n");
            }
            int x = sb.Length;
            sb.Append($"xref\n0 {objs.Length + 1}\n0000000000 65535 f \n");
            offs.ForEach(o => sb.Append($"{o:D10} 00000 n \n"));
            sb.Append($"trailer<</Size {objs.Length + 1}/Root 1 0 R>>\nstartxref\n{x}\n%%EOF");
            return Encoding.ASCII.GetBytes(sb.ToString());
        }
    }
}
