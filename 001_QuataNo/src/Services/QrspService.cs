/*
 * Issues the QR-code flow's certificate and seal calls. Activation is forwarded to a platform
 * certificate service. Seal lookup posts a JSON body to the FlySMQ/GetSeals path under the
 * configured request URL. Both return result models rather than throwing, and a synchronous
 * wrapper blocks on the async lookup.
 */
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using QuataNo.Services.Http;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using QuataNo.CommonUtils;


namespace QuataNo.Services
{
    /// <summary>
    /// 扫码全拼接口调用
    /// </summary>
    public class QrspService
    {
        /// <summary>
        /// Platform implementations are resolved through DependencyService when the service object
        /// is created.
        /// </summary>
        private readonly ICertService _icertServ = DependencyService.Get<ICertService>();
        private readonly IToast _itoast = DependencyService.Get<IToast>();

        /// <summary>
        /// 激活用户证书
        /// </summary>
        /// <param name="qrCode"></param>
        /// <returns></returns>
        public async Task<OptResult> ActiveCertUser(string qrCode)
        {
            // The scanned code is passed through unchanged, so the outcome comes entirely from the
            // certificate service.
            return await _icertServ.QrCodeActive(qrCode);
        }

        /// <summary>
        /// 获取用户印章
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="appUserKey"></param>
        /// <returns></returns>
        public async Task<ApiRsltModel> GetUserSignAsync(string userid, string appUserKey)
        {
            // Created up front so the catch block has an object to append the error message to.
            var apiRsltModel = new ApiRsltModel();
            var saveUrl = ConstValue.REQUESTURL + "FlySMQ/GetSeals";
            // The body puts appUserKey at top level, sends an empty orgguid and nests the user id,
            // e.g. {"appUserKey":"k","orgguid":"","userguid":{"userid":"u"}}.
            dynamic reqModel = new { appUserKey, orgguid = "", userguid = new { userid } };
            try
            {
                var httpService = new HttpService<Object>();
                string result = await httpService.PostAsync(saveUrl, JsonConvert.SerializeObject(reqModel));
                apiRsltModel = JsonConvert.DeserializeObject<ApiRsltModel>(result);
            }
            catch (Exception ex)
            {
                // When posting or parsing throws, the caller gets a fresh model whose Msg carries
                // the exception text, so callers check the model instead of catching.
                apiRsltModel.Msg += "获取印章出现异常，异常原因" + ex.Message;
            }
            return apiRsltModel;
        }

        public ApiRsltModel GetUserSign(string userid, string appUserKey)
        {
            // Starts the async lookup on a thread-pool task and blocks the calling thread until
            // its result arrives.
            return Task.Run(()=>
            {
                return GetUserSignAsync(userid, appUserKey).Result;
            }).Result;
        }
    }
}
