// Stand-in for the platform's databases (trading centre, app users, certificate orders, cost
// engineering, guarantees): the state the server stand-in works on, seeded from seed.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public class Corp
    {
        public string UserGuid, CorpName, SocialCreditCode, KeyValue;
        public int DogId;
    }

    public class User
    {
        public int ID;
        public string AppUserKey, UserName, UserPwd, Phone, Name, IDCard, IsAuth, IsAuthType;
        public DateTime? IsAuthTime;
        public List<string> Corps = new List<string>();
    }

    public class CertUser
    {
        public string CertUserID, AppUserKey, UserGuid, Phone, AdminPin, APPUUID, IsValid = "1";
        public JToken CertInfos;
    }

    public class Bidder
    {
        public int DogId;
        public decimal Price;
        public string Days;
        public bool Denied, ReplyFinished;
        public Dictionary<string, string> Answers = new Dictionary<string, string>();
    }

    public class Goods
    {
        public string GoodsGuid, GoodsName, Spec, Unit;
        public double Number;
        public Dictionary<int, double> Prices = new Dictionary<int, double>();
    }

    public class Round
    {
        public int RoundTime, Status; // 0 waiting, 2 running, 3 ended
        public bool IsLast;
        public DateTime Start, End;
        public Dictionary<int, Dictionary<string, double>> Prices = new Dictionary<int, Dictionary<string, double>>();
        public HashSet<int> Submitted = new HashSet<int>();
    }

    public class Bid
    {
        public int BidID, Code, ReplyMinutes = 60, DlbjStatus;
        public string BidGuid, BidName, BzjEndDate;
        public decimal KZJ, MarginAmount;
        public double XS;
        public List<Bidder> Bidders = new List<Bidder>();
        public List<Goods> Goods = new List<Goods>();
        public List<string> Replies = new List<string>();
        [JsonIgnore] public List<Round> Rounds = new List<Round>();
        [JsonIgnore] public DateTime ReplyEnd;
    }

    public class BidFile
    {
        public int FileId, DogId, EncType = 1, FileStatus = 200;
        public string KeyInfo1, Plain, SignPZ;
        public bool IsSign, Confirmed;
        public DateTime? SignTime, ConfirmTime, UploadTime;
    }

    public class Project
    {
        public int ID, BCodeClass, ZbFlag, OpenInMinutes, StageMinutes = 30, FlowID = 1;
        public string KeyGuid, ProjectName, ProjectCode, AreaCode, AreaCodeTitle, KBRoom, PBRoom, CorpDLName, CorpZBName;
        public List<Bid> Bids = new List<Bid>();
        public JObject XS;
        [JsonIgnore] public DateTime date_KP;
        [JsonIgnore] public Dictionary<int, DateTime> FlowStart = new Dictionary<int, DateTime>();
        [JsonIgnore] public Dictionary<int, BidFile> Files = new Dictionary<int, BidFile>();
        public DateTime IstTime(int flow) => (FlowStart.TryGetValue(flow, out var t) ? t : date_KP).AddMinutes(StageMinutes);
    }

    public class Msg
    {
        public string UserGuid, Text, MessageTitle, Pguid, Name, RoleName;
        public int MessageType, AddMinutes;
        public DateTime AddTime;
    }

    public class Node
    {
        public string Id, Name, Remark, Cost;
        public int Grade;
        public List<Node> Children;
        public List<JObject> Items;
        public bool ShouldSerializeItems() => false;
        public virtual bool ShouldSerializeChildren() => true;
    }

    public class CostProject : Node
    {
        public List<string> Members = new List<string>();
        public bool ShouldSerializeMembers() => false;
        public override bool ShouldSerializeChildren() => false;
    }

    public class Qr
    {
        public string Surlid, Type, CertUserID, UserId, DyStr, Payload, Uuid, Plain, ProjectId;
        public DateTime Created;
        public bool Used;
    }

    public class State
    {
        public JObject Version;
        public Dictionary<string, string> News = new Dictionary<string, string>();
        public List<Corp> Corps = new List<Corp>();
        public List<User> Users = new List<User>();
        public List<CertUser> CertUsers = new List<CertUser>();
        public List<Project> Projects = new List<Project>();
        public List<JObject> Products = new List<JObject>();
        public List<CostProject> CostProjects = new List<CostProject>();
        public List<JObject> Periods = new List<JObject>();
        public List<JObject> Materials = new List<JObject>();
        public List<Msg> Messages = new List<Msg>();
        public Dictionary<int, List<JObject>> Images = new Dictionary<int, List<JObject>>();

        [JsonIgnore] public string DataDir;
        [JsonIgnore] public Dictionary<string, (string Code, DateTime Time)> Sms = new Dictionary<string, (string, DateTime)>();
        [JsonIgnore] public Dictionary<string, Qr> Qrs = new Dictionary<string, Qr>();
        [JsonIgnore] public Dictionary<string, JObject> Guarantees = new Dictionary<string, JObject>();
        [JsonIgnore] public List<JObject> Records = new List<JObject>();
        [JsonIgnore] public List<JObject> Seals = new List<JObject>();
        [JsonIgnore] public Dictionary<string, string> Tokens = new Dictionary<string, string>();
        [JsonIgnore] public readonly Random Rnd = new Random();

        public static State Load(string seedFile, string dataDir)
        {
            var s = JsonConvert.DeserializeObject<State>(File.ReadAllText(seedFile));
            s.DataDir = dataDir;
            Directory.CreateDirectory(dataDir);
            var now = DateTime.Now;
            var start = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
            foreach (var p in s.Projects)
            {
                p.date_KP = start.AddMinutes(p.OpenInMinutes);
                for (int f = 1; f <= p.FlowID; f++)
                {
                    p.FlowStart[f] = f == 1 ? p.date_KP.AddMinutes(-p.StageMinutes) : now.AddMinutes(-(p.FlowID - f) * p.StageMinutes);
                }
                foreach (var b in p.Bids)
                {
                    b.ReplyEnd = now.AddMinutes(b.ReplyMinutes);
                    foreach (var d in b.Bidders)
                    {
                        if (!p.Files.ContainsKey(d.DogId))
                        {
                            p.Files[d.DogId] = new BidFile { FileId = p.ID * 100 + p.Files.Count + 1, DogId = d.DogId, IsSign = p.FlowID > 2, FileStatus = p.FlowID > 3 ? 2 : 200, UploadTime = p.date_KP.AddDays(-1) };
                        }
                    }
                    if (b.Goods.Count > 0)
                    {
                        var r1 = new Round { RoundTime = 1, Status = 3, Start = p.date_KP, End = p.date_KP };
                        foreach (var d in b.Bidders)
                        {
                            r1.Prices[d.DogId] = b.Goods.ToDictionary(g => g.GoodsGuid, g => g.Prices.TryGetValue(d.DogId, out var v) ? v : 0);
                            r1.Submitted.Add(d.DogId);
                            d.Price = (decimal)Total(b, r1, d.DogId);
                        }
                        b.Rounds.Add(r1);
                    }
                }
            }
            foreach (var m in s.Messages)
            {
                m.AddTime = now.AddMinutes(m.AddMinutes);
            }
            return s;
        }

        public static double Total(Bid b, Round r, int dogId) =>
            r.Prices.TryGetValue(dogId, out var pr) ? Math.Round(b.Goods.Sum(g => (pr.TryGetValue(g.GoodsGuid, out var v) ? v : 0) * g.Number), 2) : 0;

        public Corp Corp(string userGuid) => Corps.FirstOrDefault(c => Same(c.UserGuid, userGuid));
        public Corp CorpByDog(int dogId) => Corps.FirstOrDefault(c => c.DogId == dogId);
        public User UserByKey(string key) => Users.FirstOrDefault(u => Same(u.AppUserKey, key) || u.Phone == key);
        public CertUser Cert(string id) => CertUsers.FirstOrDefault(c => Same(c.CertUserID, id));
        public Project Project(string idOrGuid) => Projects.FirstOrDefault(p => p.ID.ToString() == idOrGuid || Same(p.KeyGuid, idOrGuid));
        public (Project, Bid) Bid(string bidGuidOrId)
        {
            foreach (var p in Projects)
            {
                var b = p.Bids.FirstOrDefault(x => Same(x.BidGuid, bidGuidOrId) || x.BidID.ToString() == bidGuidOrId);
                if (b != null)
                {
                    return (p, b);
                }
            }
            return (null, null);
        }

        public static bool Same(string a, string b) => !string.IsNullOrEmpty(a) && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }
}
