/*
 * Calls remote HTTP endpoints for the certificate and seal workflow, and looks up project, bill,
 * drawing, period and material lists, using the base class's PostAsync, GetAsync and GetAsyncImg.
 * The seven methods returning ApiRsltModel share one pattern. Each serializes its request model to
 * JSON, posts it to a path under ConstValue.REQUESTURL, and parses the reply, appending a failure
 * text to Msg when the call throws. The list methods build fixed URLs with query parameters and
 * parse the reply into result wrappers. They hand back an empty wrapper whenever parsing yields
 * null or the call throws. Two synchronous wrappers block on their async counterparts.
 */
using QuataNo.CommonUtils;
using QuataNo.Models.DataModel;
using QuataNo.Models.HttpModel;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace QuataNo.Services.Http
{
    /// <summary>
    /// The base type argument is CertUserModel, yet the methods post several other model types,
    /// because each serializes its own argument to a string before calling PostAsync.
    /// </summary>
    public class CertUserHttpService : HttpService<CertUserModel>
    {

        /// <summary>
        /// 正式程序获取用户证书
        /// </summary>
        public async Task<ApiRsltModel> CertUserPostApi(HttpBaseModel<CertUserModel> model)
        {
            // Starting from a fresh model means a failed call or a null parse still returns an
            // object, never null.
            ApiRsltModel result = new ApiRsltModel();

            // The endpoint path is appended to the shared base address, so changing
            // ConstValue.REQUESTURL moves every call in this group.
            string url = ConstValue.REQUESTURL + "PrilaTro/AppCertUser";

            try
            {
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                // A body that parses to null, such as the JSON literal null, keeps the empty model
                // instead of replacing it with null.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                // Reached when posting or parsing throws; the exception text is appended to Msg of
                // the model as it stood, so callers learn of the failure through Msg, not through
                // an exception.
                result.Msg += "获取用户证书过程出现有异常,异常原因" + e.Message;
            }

            return result;
        }

        /// <summary>
        /// 正式绑定用户证书
        /// </summary>
        public async Task<ApiRsltModel> CertUserBind(HttpBaseModel<BindData> model)
        {
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/CertUserBindApp";

            try
            {
                // Same post-and-parse sequence as CertUserPostApi; only the endpoint and the
                // failure prefix differ.
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                result.Msg += "绑定证书出现异常,异常原因" + e.Message;
            }

            return result;
        }
        /// <summary>
        /// 正在生成印章
        /// </summary>
        public async Task<ApiRsltModel> CreateSealPost(HttpBaseModel<object> model)
        {
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/CreateSealPost";

            try
            {
                // The payload is typed as object, so whatever shape the caller passes is
                // serialized unchanged.
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                result.Msg += "制作印章出现异常,异常原因" + e.Message;
            }
            return result;
        }

        /// <summary>
        /// 提交证书待审批记录
        /// </summary>
        public async Task<ApiRsltModel> SubmitCertInfo(HttpBaseModel<SubmitData> model)
        {
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/PostCertInfo";

            try
            {
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                // The failure prefix matches the one in CertUserPostApi, so Msg text alone does
                // not say which of these calls failed.
                result.Msg += "获取用户证书过程出现有异常,异常原因" + e.Message;
            }

            return result;
        }

        /// <summary>
        /// 证书变更：申请恢复
        /// </summary>
        public async Task<ApiRsltModel> ApplyRecoverCert(HttpModel<RecoverApplyEntity> model)
        {
            // The three certificate-change calls take HttpModel rather than HttpBaseModel; the
            // wrapper is serialized whole, exactly as given.
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/ApplyRecoverCert";

            try
            {
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                result.Msg += "获取用户证书过程出现有异常,异常原因" + e.Message;
            }

            return result;
        }

        /// <summary>
        /// 证书变更：审批结果返回
        /// </summary>
        public async Task<ApiRsltModel> RecoverCertStatus(HttpModel<RecoverStatusEntity> model)
        {
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/RecoverCertStatus";

            try
            {
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                result.Msg += "获取用户证书过程出现有异常,异常原因" + e.Message;
            }

            return result;
        }

        /// <summary>
        /// 证书变更：执行变更(恢复证书、重新申请证书)
        /// </summary>
        public async Task<ApiRsltModel> RecoverCert(HttpModel<RecoverCertEntity> model)
        {
            ApiRsltModel result = new ApiRsltModel();

            string url = ConstValue.REQUESTURL + "PrilaTro/RecoverCert";

            try
            {
                var data = await this.PostAsync(url, JsonConvert.SerializeObject(model));

                result = JsonConvert.DeserializeObject<ApiRsltModel>(data) ?? result;
            }
            catch (Exception e)
            {
                result.Msg += "获取用户证书过程出现有异常,异常原因" + e.Message;
            }

            return result;
        }
        /// <summary>
        /// Converts the server reply into OptRslt, copying Result and moving Msg into
        /// ResultMessage.
        /// </summary>
        public async Task<OptRslt> UpdateSignTask(string guid)
        {
            OptRslt result = new OptRslt();

            try
            {
                // The guid is sent twice, as the query parameter and again as the raw POST body.
                string url = ConstValue.REQUESTURL + "PrilaTro/QrCodeSignTask?guid=" + guid;

                var data = await this.PostAsync(url, guid);

                var aipRest = JsonConvert.DeserializeObject<ApiRsltModel>(data);

                result.Result = aipRest.Result;
                result.ResultMessage = aipRest.Msg;
            }
            catch (Exception e)
            {
                // Any exception, including one raised while reading the parsed reply, replaces the
                // message with a fixed text and leaves Result as the new OptRslt had it.
                result.ResultMessage = "调用签章服务出现异常";
            }
            return result;
        }

        /// <summary>
        /// 获取我的标段列表--生产站
        /// </summary>
        public async Task<ProjResult<ProjNode>> GetMyProjectsNode(string idCard)
        {
            ProjResult<ProjNode> result = new ProjResult<ProjNode>();
            // The card number is percent-encoded, and a null one becomes an empty parameter,
            // because Uri.EscapeDataString rejects null.
            string url = "https://erp.example/qdgczjdsj/api/v2/Gczj/GetMyProjects?idCard=" + Uri.EscapeDataString(idCard ?? "");
            try
            {

                var data = await this.GetAsync(url);

                var dic = JsonConvert.DeserializeObject<ProjResult<ProjNode>>(data);

                // A null parse yields a new empty wrapper, and on exception the one created above
                // is returned, so callers always get a non-null object.
                result = dic ?? new ProjResult<ProjNode>();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }
            return result;
        }


        /// <summary>
        /// 获取投标保函列表
        /// </summary>
        public async Task<ProjResult<BidNode>> GetFileOrgListAsync(string id)
        {
            ProjResult<BidNode> result = new ProjResult<BidNode>();
            // id is concatenated without encoding, so callers must pass a value that is already
            // safe in a query string.
            string url = "http://erp.example/qdgczjdsj/api/v2/Gczj/GetFileOrgList?id=" + id;
            try
            {

                var data = await this.GetAsync(url);

                var dic = JsonConvert.DeserializeObject<ProjResult<BidNode>>(data);

                result = dic ?? new ProjResult<BidNode>();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }
            return result;
        }

        public  ProjResult<BidNode> GetFileOrgList(string id)
        {
            // Task.Run unwraps the task returned by the lambda, so .Result yields the ProjResult
            // itself and blocks the calling thread until the request finishes. GetFileOrgListAsync
            // catches its own exceptions, so this normally returns a wrapper, not a fault.
            var result = Task.Run(() =>
            {
                return this.GetFileOrgListAsync(id);
            }).Result;
            return result;
        }
        /// <summary>
        /// 获取简单清单项目
        /// </summary>
        /// <returns></returns>
        public async Task<ProjResult<ActivityNode>> GetQDListAsync(string id)
        {
            ProjResult<ActivityNode> result = new ProjResult<ActivityNode>();
            // Same request shape as GetFileOrgListAsync, differing only in the endpoint and the
            // node type parsed.
            string url = "http://erp.example/qdgczjdsj/api/v2/Gczj/GetQDList?id=" + id;
            try
            {

                var data = await this.GetAsync(url);

                var dic = JsonConvert.DeserializeObject<ProjResult<ActivityNode>>(data);

                result = dic ?? new ProjResult<ActivityNode>();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }
            return result;
        }
        public ProjResult<ActivityNode> GetQDList(string id)
        {
            // Same blocking wrapper as GetFileOrgList, applied to GetQDListAsync.
            var result = Task.Run(() =>
            {
                return this.GetQDListAsync(id);
            }).Result;
            return result;
        }

        /// <summary>
        /// 清单底下的图纸列表
        /// </summary>
        public async Task<ProjResult<QDItem>> GetQDImgList(string id)
        {
            ProjResult<QDItem> result = new ProjResult<QDItem>();
            // This request goes to the v1 path, while the list calls above use v2.
            string url = "http://erp.example/qdgczjdsj/api/v1/Gczj/GetQDImgList?id=" + id;
            try
            {

                // Fetched through GetAsyncImg instead of GetAsync; the parsing afterwards matches
                // the other list calls.
                var data = await this.GetAsyncImg(url);

                var dic = JsonConvert.DeserializeObject<ProjResult<QDItem>>(data);

                result = dic ?? new ProjResult<QDItem>();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }
            return result;
        }

        /// <summary>
        /// 获取日志期数
        /// </summary>
        public async Task<PeriodResult> GetPeriodList()
        {
            PeriodResult result = new PeriodResult();
            // The URL is fixed and takes no parameters, so every call asks for the full period
            // list.
            string url = "http://erp.example/qdgczjdsj/api/v1/Gczj/GetPeriodList";
            try
            {

                var data = await this.GetAsync(url);

                var dic = JsonConvert.DeserializeObject<PeriodResult>(data);

                result = dic ?? new PeriodResult();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }
            return result;
        }

        /// <summary>
        /// 获取物料记录互动分组
        /// </summary>
        public async Task<WlGroupResult> GetWlList(string periodid, string qdid)
        {
            WlGroupResult result = new WlGroupResult();

            // Both ids go into the query string unencoded; for example, periodid 3 and qdid 7
            // produce a request ending in GetWlGroup?periodid=3&qdid=7.
            string url = "http://erp.example/qdgczjdsj/api/v1/Gczj/GetWlGroup?periodid=" + periodid + "&qdid=" + qdid;
            try
            {
                var data = await this.GetAsync(url);
                // Parsing and the empty-wrapper fallback happen in one statement here, with the
                // same effect as the two-step form in the other list methods.
                result = JsonConvert.DeserializeObject<WlGroupResult>(data) ?? new WlGroupResult();
            }
            catch (Exception e)
            {
                var m = "----异常原因" + e.Message;
            }

            return result;
        }
    }
}
