/*
 * Request bodies for bid-opening calls, built on BidOpenModel's user, key and class identifiers:
 * subclasses add sign-in, decryption and project-query fields, while JsonProperty attributes fix
 * the camel-case wire names. HttpBaseModel<T> and HttpModel<T> wrap any payload with the caller's
 * key and, in HttpModel<T>, the current user's identifier.
 */
using System;
using Newtonsoft.Json;
using QuataNo.Models.Entity;

namespace QuataNo.Models.HttpModel
{
    public class BidOpenModel
    {
        [JsonProperty("userGuid")]
        public string UserGuid { get; set; }
        [JsonProperty("keyValue")]
        public string KeyValue { get; set; }
        [JsonProperty("classid")]
        public string ClassId { get; set; }

        /// <summary>
        /// These members carry no JsonProperty name, so they serialize under their own Pascal-case
        /// names; Item nests a whole TradeInfoEntity.
        /// </summary>
        public int FlowId { get; set; }
        public string ProjectName { get; set; }
        public string KeyGuid { get; set; }
        public TradeInfoEntity Item { get; set; }
    }

    public class BidOpenParamSignModel : BidOpenModel
    {
        [JsonProperty("corpName")]
        public string corpName { get; set; }
        [JsonProperty("corpPhone")]
        public string corpPhone { get; set; }
        /// <summary>
        /// Defaults mean a sign-in request built without setting these sends the same fixed message
        /// and result text, and an empId of -1.
        /// </summary>
        [JsonProperty("signMsg")]
        public string signMsg { get; set; } = "手机签到";
        [JsonProperty("signResult")]
        public string signResult { get; set; } = "手机签到";
        [JsonProperty("empId")]
        public int empId { get; set; } = -1;
    }

    public class BidOpenDecrptModel : BidOpenModel
    {
        [JsonProperty("type")]
        public string Type { get; set; } = "1";
        [JsonProperty("uploadId")]
        public int UploadId { get; set; }
        [JsonProperty("keyguid")]

        public new Guid KeyGuid { get; set; }

        [JsonProperty("encMsg")]
        public string[] encMsg { get; set; }
    }

    public class BidOpenProjectModel : BidOpenModel
    {
        /// <summary>
        /// Both are plain strings, so any paging or filter structure is sent as text inside the
        /// outer JSON.
        /// </summary>
        [JsonProperty("pagination")]
        public string pagination { get; set; }
        [JsonProperty("queryJson")]
        public string queryJson { get; set; }
    }
    public class BidOpenYYModel
    {
        public int BidID { get; set; }
        public String TxtContent { get; set; }
        public String CorpName { get; set; }
        public int DogId { get; set; }
        public int empDogID { get; set; }
        public String Number { get; set; }
    }
    public class BidOpenQueryModel
    {
        public Guid Keyguid { get; set; }
        public String CorpName { get; set; }
        public String OrganizationCode { get; set; }
        public int DogId { get; set; }
        public int empDogID { get; set; }
        public String Number { get; set; }
        public String Address { get; set; }
        public String ZipCode { get; set; }
        public String LinkMan { get; set; }
        public String Tel { get; set; }
        public String FileName { get; set; }
        public Byte[] FileBody { get; set; }
    }

    public class BidXSCQModel
    {
        public string Pguid { get; set; }
        public int Staus { get; set; }
    }


    public class HttpBaseModel<T>
    {
        public string AppUserKey { get; set; }

        /// <summary>
        /// Only Data gets an explicit lowercase wire name; AppUserKey and CurrentUserGuid keep
        /// their Pascal-case names.
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }

    }

    public class HttpModel<T> : HttpBaseModel<T>
    {
        public string CurrentUserGuid { get; set; }
    }
}
