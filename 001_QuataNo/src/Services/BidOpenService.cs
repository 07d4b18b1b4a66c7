/*
 * Wraps each remote operation of the bid-opening client in a method that joins a base URL constant
 * to a fixed route, serializes its input to JSON with Newtonsoft, posts it through the inherited
 * PostAsync or PostUnEncAsync helpers and returns the typed reply. Every async method creates its
 * result object before the request and catches exceptions raised inside its try block. On failure
 * it returns that fresh object, with a fixed or appended message in most cases, so callers must
 * read the status and message fields instead of expecting exceptions. Many async methods have a
 * synchronous twin that runs them through Task.Run and blocks on Result. Apart from the base
 * class, the class holds no state, and only the guarantee application path reaches into other
 * services.
 */
using System;
using System.Net.Http;
using QuataNo.Models.HttpModel;
using System.Threading.Tasks;
using QuataNo.CommonUtils;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using Plugin.Media.Abstractions;
using QuataNo.Models.BidOpenModel;
using Newtonsoft.Json.Linq;
using QuataNo.Models.Entity;
namespace QuataNo.Services
{
    /// <summary>
    /// 开标唱标访问接口类
    /// </summary>
    public class BidOpenService : HttpService<BidOpenModel>
    {
        /// <summary>
        /// 获取工程采购项目信息
        /// </summary>
        public async Task<ApiResult> GetProjectListAsync(BidOpenModel model)
        {
            // Created before the try so that a failed request still returns a non-null object; on
            // success it is replaced by whatever PostAsync yields. Most ApiResult methods in the
            // class follow the same pattern.
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getProjectList";
                // The model is serialized with default Newtonsoft settings, so its public
                // properties become the JSON body. The same BidOpenModel type also feeds
                // GetDetailFormData, GetFlowId, getDecryptData, GetCBFormData and GetKBJLFormData,
                // each posting to its own route.
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                // Only message is set here, so the caller receives the fresh object's default
                // status and data together with this fixed message.
                result.message = "登录过程出现有异常";
            }
            return result;
        }

        /// <summary>
        /// 获取工程采购项目信息
        /// </summary>
        public ApiResult GetProjectList(BidOpenModel model)
        {
            // Runs the async version on a thread-pool thread and blocks the caller on Result, so
            // the awaits inside GetProjectListAsync resume without the caller's synchronization
            // context. The calling thread stays occupied for the whole request, and the other
            // synchronous twins below use the same construction.
            return Task.Run(() => { return  GetProjectListAsync(model).Result; }).Result;
        }
        /// <summary>
        /// 获取人证核身链接
        /// </summary>
        public async Task<RZApiResult> GetRZURLAsync(string url)
        {
            // Unlike the ApiResult methods, the catch below is empty, so on failure the caller
            // receives this default object with nothing set to say why.
            RZApiResult result = new RZApiResult();
            try
            {
                // The target URL comes from the caller rather than a base constant. The body is a
                // fixed JSON literal, and it is sent through PostUnEncAsync instead of PostAsync;
                // SendUserMessage is the only other method here that uses that helper.
                result = await PostUnEncAsync<RZApiResult>(url, "{\"useOCR\":0,\"faceVerifyType\":3}");
            }
            catch (Exception)
            {
            }
            return result;
        }
        /// <summary>
        /// 获取人证核身链接
        /// </summary>
        public RZApiResult GetRZURL(string url)
        {
            return Task.Run(() => { return GetRZURLAsync(url).Result;}).Result;
        }

        /// <summary>
        /// 获取最新的版本号
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GetLastVersion()
        {
            ApiResult result = new ApiResult();
            try
            {
                // This route is built from ConstValue.REQUESTURL rather than REQUESTURLGGZY, which
                // every other method here uses, and the client name travels in the query string.
                string url = ConstValue.REQUESTURL + $"kbapi/GetLastVersion?clientName=Android";
                // An empty string is posted as the body because all the input is already in the
                // URL.
                result = await PostAsync<ApiResult>(url, "");
            }
            catch (Exception ex)
            {
                result.message = "异常";
            }
            return result;
        }
        /// <summary>
        /// 获取各个投标单位的信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<ApiResult> GetDetailFormDataAsync(BidOpenModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                // Same request shape as GetProjectListAsync with a different route; the
                // synchronous twin GetDetailFormData further down wraps this method.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getDetailFormData";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 获取用户流程编不编号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<ApiResult> GetFlowIdAsync(BidOpenModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                // Identical to GetProjectListAsync apart from the route, and its blocking twin
                // GetFlowId follows directly below.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getFlowId";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 获取用户流程编不编号
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ApiResult GetFlowId(BidOpenModel model)
        {
            return Task.Run(() => { return GetFlowIdAsync(model).Result; }).Result;
        }
        /// <summary>
        ///  查询报价是否已经签收
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ApiResult GetXSCQStatus(BidXSCQModel model)
        {
            // The synchronous twin is declared before its async counterpart and takes a
            // BidXSCQModel instead of BidOpenModel; the route it reaches is set in
            // GetXSCQStatusAsync below.
            return Task.Run(() => { return GetXSCQStatusAsync(model).Result; }).Result;
        }

        /// <summary>
        ///  查询报价是否已经签收
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<ApiResult> GetXSCQStatusAsync(BidXSCQModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getCQXSInfo";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 解密获取加密的信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<ApiResult> getDecryptDataAsync(BidOpenModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                // No decryption happens in this method: it only posts the serialized model to the
                // getDecryptData route and hands the reply back unchanged.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getDecryptData";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "解密获取信息出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 解密获取加密的信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ApiResult getDecryptData(BidOpenModel model)
        {
            return Task.Run(() => { return getDecryptDataAsync(model).Result; }).Result;
        }
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GetServerTimeAsync()
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getServerTime";
                // The body is a fixed one-field JSON literal that carries no caller input, so the
                // route alone selects the operation.
                result = await PostAsync<ApiResult>(url, "{\"aa\":1}");
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public ApiResult GetServerTime()
        {
            return Task.Run(() => { return GetServerTimeAsync().Result; }).Result;
        }
        /// <summary>
        /// 设置用户是否签到
        /// </summary>
        /// <param name="model"></param> 
        /// <returns></returns>
        public async Task<ApiResult> setSignStatus(BidOpenParamSignModel model)
        {
            // setSignStatus and the later SetKBJLSign both take BidOpenParamSignModel but post to
            // different routes, and only this one awaits its request.
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/setSignStatus";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "签到出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 开标唱标只获取与各投标人相关信息
        /// </summary>
        public ApiResult GetDetailFormData(BidOpenModel model)
        {
            // Synchronous twin of GetDetailFormDataAsync, using the same thread-pool blocking
            // pattern as GetProjectList.
            return Task.Run(() => { return GetDetailFormDataAsync(model).Result; }).Result;
        }
        /// <summary>
        /// 解密报价
        /// </summary>
        public async Task<ApiResult> DecrptPlanNew(BidOpenDecrptModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                // DecrptPlanNew and DecrptPlanApply share BidOpenDecrptModel and differ only in
                // route; neither has a synchronous twin.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/decrptPlanNew";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
               result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 解密备案
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<ApiResult> DecrptPlanApply(BidOpenDecrptModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/decrptPlanApply";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 查询形成采购遴选信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ApiResult GetCBFormData(BidOpenModel model)
        {
            // This synchronous method has no async counterpart. A failure inside PostAsync
            // surfaces through Result as an AggregateException and is caught here, and the fixed
            // message is set whatever the cause.
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getCBFormData";
                result = Task.Run(() => { return PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model)).Result; }).Result;
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 查询评标专家信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Task<ApiResult> GetKBJLFormDataAsync(BidOpenModel model)
        {
            // Although it returns a Task, this method is not async. It blocks on the request
            // inside Task.Run and only then wraps the finished result with Task.FromResult, so the
            // returned task is already complete when the caller receives it.
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getKBJLFormData";
                result = Task.Run(() => { return PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model)).Result; }).Result;
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return Task.FromResult(result);
        }
        /// <summary>
        /// 查询评标专家信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ApiResult GetKBJLFormData(BidOpenModel model)
        {
            // Two threads wait here: the caller blocks on this Task.Run, and its pool thread
            // blocks inside GetKBJLFormDataAsync on a second Task.Run.
            return Task.Run(() => { return GetKBJLFormDataAsync(model).Result; }).Result;
        }

        /// <summary>
        /// Declared async but contains no await, so the request runs and blocks inside
        /// Task.Run(...).Result on the calling thread. The returned task is therefore complete
        /// before the caller can await it.
        /// </summary>
        public async Task<ApiResult> SetKBJLSign(BidOpenParamSignModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/setKBJLSign";
                result = Task.Run(() => { return PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model)).Result; }).Result;
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// 提交阿质疑信息
        /// </summary>
        public async Task<ApiResult> setKBGCQuery(BidOpenQueryModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                // setKBGCQuery and setKBGCYY mirror each other, each with its own model type,
                // route and failure message.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/setKBGCQuery";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "质疑提交过程出现异常";
            }
            return result;
        }
        /// <summary>
        /// 提交阿异议信息
        /// </summary>
        public async Task<ApiResult> setKBGCYY(BidOpenYYModel model)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/setKBGCYY";
                    result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "异议提交过程出现异常";
            }
            return result;
        }
        /// <summary>
        /// 消息发送
        /// </summary>
        public async Task<ApiResult> SendUserMessage(MessageInput model)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "api/Message/SendUserMessage";
                // Sent with PostUnEncAsync, like GetRZURLAsync, whereas GetUserMessageAsync posts
                // to the same api/Message area through PostAsync.
                result = await PostUnEncAsync<ApiResult>(url, JsonConvert.SerializeObject(model));
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现有异常";
            }
            return result;
        }
        /// <summary>
        /// Blocking counterpart of SendUserMessage, named with a NoAsync suffix rather than the
        /// bare name the other twins use.
        /// </summary>
        public ApiResult SendUserMessageNoAsync(MessageInput model)
        {
            return Task.Run(() => { return SendUserMessage(model).Result; }).Result;
        }
        /// <summary>
        /// 获取用户消息
        /// </summary>
        public async Task<JsonResult> GetUserMessageAsync(MessageInputPage model)
        {
            JsonResult result = new JsonResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "api/Message/Index";
                // Only five fields of MessageInputPage are projected into an anonymous object, so
                // any other property on the model is not sent. A null model throws inside the try
                // and is swallowed below.
                result = await PostAsync<JsonResult>(url, JsonConvert.SerializeObject(new { UserGuid = model.UserGuid, Pguid = model.Pguid, PageIndex = model.PageIndex, PageSize = model.PageSize, MessageType = model.MessageType }));
            }
            catch (Exception ex)
            {
            }
            // The catch is empty and the result type is JsonResult, so a failed request returns
            // this default JsonResult with no message.
            return result;
        }
        /// <summary>
        /// 获取用户消息
        /// </summary>
        public JsonResult GetUserMessage(MessageInputPage model)
        {
            return Task.Run(() => { return GetUserMessageAsync(model).Result; }).Result;
        }
        /// <summary>
        /// 实名认证结果回调
        /// </summary>
        /// <returns></returns>
        public async Task<ApiBaseResult> UserAuthCallback(Object obj)
        {
            ApiBaseResult result = new ApiBaseResult();
            try
            {
                // obj is typed as Object, so Newtonsoft serializes the properties of whatever
                // runtime type the caller passes. The reply is read as ApiBaseResult rather than
                // ApiResult.
                string url = ConstValue.REQUESTURLGGZY + "callback/ZGuserAuthCallback";
                string requestStr = JsonConvert.SerializeObject(obj);
                result = await PostAsync<ApiBaseResult>(url, requestStr);
            }
            catch (Exception ex)
            {
                // Appends rather than assigns, so the exception text follows whatever message the
                // fresh result already holds; several later methods use the same appending style.
                result.message += $"登陆失败抛出异常:{ex.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取投标单位协议编号和开标日期时间
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GetBidList(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/getBidList";
                // The caller's object is serialized as is, so the request body takes whatever
                // shape the caller gives it.
                string requestStr = JsonConvert.SerializeObject(obj);
                result = await PostAsync<ApiResult>(url, requestStr);
            }
            catch (Exception ex)
            {
                result.message += $"获取标段列表异常:{ex.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取多轮报价扫描间隔
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>
        /// <param name="dogid"></param>
        /// <returns></returns>
        public async Task<ApiResult> GetDLBJScanInterval(string userguid, string bidguid,string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/getDLBJScanInterval";            
                // userguid, bidguid and dogid are packed into an anonymous object whose property
                // names become the JSON keys exactly as written, lower case included, and with
                // default settings a null argument is sent as a JSON null. CheckBidStatus,
                // CheckDLBJFlowStatus, CheckDLBJStartStatus, GetCurRoundInfo and
                // GetFinishedRoundInfo build the same body.
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid,dogid=dogid }));
            }
            catch (Exception e)
            {
                result.message += $"获取扫描间隔异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取废标状态
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>
        /// <param name="dogid"></param>
        /// <returns></returns>
        public async Task<ApiResult> CheckBidStatus(string userguid, string bidguid, string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                // The route name differs from the method name, and the reply is returned
                // unchanged, so the caller interprets its status.
                string url = ConstValue.REQUESTURLGGZY + "kbapi/isDenied";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid, dogid = dogid }));
            }
            catch (Exception e)
            {
                result.message += $"是否废标异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取流程状态
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>
        /// <param name="dogid"></param>
        /// <returns></returns>
        public async Task<ApiResult> CheckDLBJFlowStatus(string userguid, string bidguid, string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/getDLBJFlowStatus";
              
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid, dogid = dogid }));
            }
            catch (Exception e)
            {
                result.message += $"是否多轮报价环节异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取当前轮次是否开始报价
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>
        /// <param name="dogid"></param>
        /// <returns></returns>
        public async Task<ApiResult> CheckDLBJStartStatus(string userguid, string bidguid, string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                // Posts the same three-field body to the IsMaxRoundRunning route, and any
                // exception text is appended to message as in CheckDLBJFlowStatus above.
                string url = ConstValue.REQUESTURLGGZY + "kbapi/IsMaxRoundRunning";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid, dogid = dogid }));
            }
            catch (Exception e)
            {
                result.message += $"是否多轮报价环节异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取当前轮次信息
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>
        public async Task<ApiResult> GetCurRoundInfo(string userguid, string bidguid,string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                // GetCurRoundInfo and GetFinishedRoundInfo differ only in route and failure text,
                // and neither inspects the reply.
                string url = ConstValue.REQUESTURLGGZY + "kbapi/getCurRoundInfoNew";
              
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid, dogid=dogid }));
            }
            catch (Exception e)
            {
                result.message += $"当前轮次信息异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 获取多轮次已完成的信息
        /// </summary>
        /// <param name="userguid"></param>
        /// <param name="bidguid"></param>      
        public async Task<ApiResult> GetFinishedRoundInfo(string userguid, string bidguid, string dogid)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/getFinishedRoundInfoNew";             
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(new { userguid = userguid, bidguid = bidguid,dogid=dogid }));
            }
            catch (Exception e)
            {
                result.message += $"多轮次报价数据异常:{e.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 提交报价
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> SubmitTotalPrice(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                // SubmitTotalPrice, ChangeGoodsPrice and ExitRoundPrice take an untyped Object, so
                // the body's shape is set entirely by what the caller passes.
                string url = ConstValue.REQUESTURLGGZY + "kbapi/submitTotalPrice";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(obj));
            }
            catch (Exception e)
            {
                result.message += $"提交报价异常:{e.Message}!";
            }
            return result;
        }     
        /// <summary>
        /// 修改报价
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> ChangeGoodsPrice(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/changeGoodsPrice";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(obj));
            }
            catch (Exception e)
            {
                result.message += $"修改报价异常:{e.Message}";
            }
            return result;
        }
        /// <summary>
        /// 放弃报价
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> ExitRoundPrice(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/exitRoundPrice";
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(obj));
            }
            catch (Exception e)
            {
                result.message += $"放弃报价异常:{e.Message}";
            }
            return result;
        }
        /// <summary>
        /// 获取项目的质疑阶段
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GetProjectJLQStatusAsync(String keyguid)
        {
            ApiResult result = new ApiResult();
            try
            {
                // keyguid is inserted into the query string exactly as passed, and the body is an
                // empty string. Unlike its neighbours, the catch below assigns a fixed message
                // instead of appending.
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/GetProjectJLQStatus?keyguid={keyguid}";
                result = await PostAsync<ApiResult>(url, "");
            }
            catch (Exception ex)
            {
                result.message = "登录过程出现异常";
            }
            return result;
        }
        /// <summary>
        /// 获取项目的质疑阶段
        /// </summary>
        /// <returns></returns>
        public ApiResult GetProjectJLQStatus(String keyguid)
        {
            return Task.Run(() => { return  GetProjectJLQStatusAsync(keyguid).Result; }).Result;
        }

        /// <summary>
        /// 获取最新的文章
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GetNewsById(string type)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + $"kbapi/getBaseNews?typeid={type}";
                // type appears twice: as the typeid query value and spliced unquoted into the JSON
                // body. For type "5", the URL ends in getBaseNews?typeid=5 and the body is
                // {"type":5}.
                ApiResult resultInfo = await PostAsync<ApiResult>(url, "{\"type\":" + type + "}");
                // A null reply is ignored and the fresh ApiResult is returned instead; this is the
                // only ApiResult-returning method here that checks the reply for null.
                if (resultInfo != null)
                {
                    result = resultInfo;
                }
            }
            catch (Exception e)
            {
                result.message += $"协议异常:{ e.Message}!";
            }
            return result;
        }

        /// <summary>
        /// 保证金申请
        /// </summary>
        /// <returns></returns>
        public async Task<ApiResult> GuaranteeApplyAsync(string projectBidId= "122938", string appId = "YOUR_APP_ID")
        {
            // Turns a guarantee-application reply into an ApiResult with its own status codes. It
            // sets "100" when the server's Result flag is true, and "102" with the server's Msg
            // when it is false. It sets "103" when anything in the try throws, including a null
            // reply or null Data.
            ApiResult result = new ApiResult();
            try 
            {
                string url = ConstValue.REQUESTURLGGZY + "FlySMQ/GuaranteeApply";
                // Both values are wrapped under a Data object, giving
                // {"Data":{"PorjectBidId":...,"AppId":...}}, and the key names are sent exactly as
                // spelled here.
                JObject sendObj = new JObject();
                sendObj["Data"] = new JObject();
                sendObj["Data"]["PorjectBidId"] = projectBidId;
                sendObj["Data"]["AppId"] = appId;
                // Here the reply is read as ApiRsltModel rather than ApiResult, and its Result,
                // Data and Msg fields drive the branches below.
                ApiRsltModel apiRsltModel = await PostAsync<ApiRsltModel>(url, Newtonsoft.Json.JsonConvert.SerializeObject(sendObj));
                if (apiRsltModel.Result)
                {
                    result.status = "100";
                    // Data is turned back into JSON text with ToString and then deserialized into
                    // GuaranteeApplyDTO. If that yields null, the enrichment is skipped and data
                    // is set to null.
                    var dto = JsonConvert.DeserializeObject<GuaranteeApplyDTO>(apiRsltModel.Data.ToString());
                    if(dto!=null)
                    {
                        //设置单位信息
                        var loginEntity = new AppCorpService().GetCurrentAppCorp();
                        // Company name and social credit code come from the locally stored current
                        // company, not from the server reply, and they overwrite whatever the DTO
                        // held. With no current company, the DTO keeps the server's values.
                        if(loginEntity!=null)
                        {
                            dto.CorpName = loginEntity.CorpName;
                            dto.SocialCreditCode = loginEntity.SocialCreditCode;
                        }
                        //设置人员信息
                        var user = new LoginService().GetLogin().ResultValue as LoginEntity;
                        // The as cast yields null when ResultValue is not a LoginEntity, and then
                        // name and phone keep the server's values. If GetLogin itself returns
                        // null, the member access throws and the catch sets status "103".
                        if (user != null)
                        {
                            dto.Name = user.Name;
                            dto.Phone = user.Phone;
                        }
                    }
                    result.data = dto;
                }
                else
                {
                    result.status = "102";
                    result.message = apiRsltModel.Msg;
                }
            }
            catch(Exception ex)
            {
                result.status = "103";
                result.message = "方法出现有异常";
            }
            return result;
        }

        /// <summary>
        /// 保证金申请
        /// </summary>
        /// <returns></returns>
        public ApiResult GuaranteeApply(string projectBidId = "122938", string appId = "YOUR_APP_ID")
        {
            // Overload resolution separates this from the async GuaranteeApply below. String
            // arguments, or none, pick this blocking method, while an HttpBaseModel<Object> picks
            // the async one, which posts to the BHApply route.
            return Task.Run(() => { return GuaranteeApplyAsync(projectBidId, appId).Result; }).Result;
        }

        /// <summary>
        /// 保函投标
        /// </summary>
        /// <returns></returns>
        public async Task<ApiRsltModel> GuaranteeBid(HttpBaseModel<Object> model)
        {
            ApiRsltModel result = new ApiRsltModel();
            // The base URL is built outside the try, so only the post and the parse are guarded.
            string baseUrl = ConstValue.REQUESTURLGGZY + $"FlySMQ/BHBid";

            try
            {
                // The raw-string overload of PostAsync is used here, and the reply text is parsed
                // into ApiRsltModel. If parsing yields null, the new object created above is
                // returned.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(await PostAsync(baseUrl, JsonConvert.SerializeObject(model), "")) ?? result;
            }
            catch (Exception ex)
            {
                // Whether the post or the parse failed, result is still the fresh ApiRsltModel, so
                // the exception text is appended to its default Msg.
                result.Msg += ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 保函申请机构(保函回显)
        /// </summary>
        /// <returns></returns>
        public async Task<ApiRsltModel> GuaranteeOrg(HttpBaseModel<Object> model)
        {
            ApiRsltModel result = new ApiRsltModel();
            string baseUrl = ConstValue.REQUESTURLGGZY + $"FlySMQ/BHOrg";

            try
            {
                // Same raw-string post and parse as GuaranteeBid, aimed at the BHOrg route, with
                // the same fallback to the fresh object when parsing yields null.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(await PostAsync(baseUrl, JsonConvert.SerializeObject(model), "")) ?? result;
            }
            catch (Exception ex)
            {
                result.Msg += ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 保函申请LgNumber(保函发券)
        /// </summary>
        /// <returns></returns>
        public async Task<ApiRsltModel> GuaranteeLgNumber(HttpBaseModel<Object> model)
        {
            ApiRsltModel result = new ApiRsltModel();
            string baseUrl = ConstValue.REQUESTURLGGZY + $"FlySMQ/BHLgNo";

            try
            {
                // Same pattern again for the BHLgNo route; the reply is returned without checking
                // its Result flag.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(await PostAsync(baseUrl, JsonConvert.SerializeObject(model), "")) ?? result;
            }
            catch (Exception ex)
            {
                result.Msg += ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 保函申请server
        /// </summary>
        /// <returns></returns>
        public async Task<ApiRsltModel> GuaranteeApply(HttpBaseModel<Object> model)
        {
            ApiRsltModel result = new ApiRsltModel();
            string baseUrl = ConstValue.REQUESTURLGGZY + $"FlySMQ/BHApply";

            try
            {
                // Same raw-string pattern for the BHApply route. Unlike the string-parameter
                // GuaranteeApplyAsync, it leaves the reply as ApiRsltModel and adds no local
                // company or user details.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(await PostAsync(baseUrl, JsonConvert.SerializeObject(model), "")) ?? result;
            }
            catch (Exception ex)
            {
                result.Msg += ex.Message;
            }
            return result;
        }
        /// <summary>
        /// 获取答辩题目
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<ApiResult> GetReplyInfo(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/TbCorpReplyInfo";
                // GetReplyInfo and SaveReply pass the caller's object straight to the
                // TbCorpReplyInfo and SaveContent routes and append any exception text to message.
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(obj));
            }
            catch (Exception ex)
            {
                result.message += $"获取答辩题目异常:{ex.Message}!";
            }
            return result;
        }
        /// <summary>
        /// 提交答辩结果
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public async Task<ApiResult> SaveReply(Object obj)
        {
            ApiResult result = new ApiResult();
            try
            {
                string url = ConstValue.REQUESTURLGGZY + "kbapi/SaveContent";
                // The caller's object is posted without any checks, and the server reply is
                // returned as is, whatever its status.
                result = await PostAsync<ApiResult>(url, JsonConvert.SerializeObject(obj));
            }
            catch (Exception ex)
            {
                result.message += $"提交答辩结果异常:{ex.Message}!";
            }
            return result;
        }
    }
}
