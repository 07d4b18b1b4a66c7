/*
 * Sends the login, SMS-code, phone-check, password, real-name-authentication and user-lookup
 * requests to remote endpoints and returns the outcome without throwing. Each OptRslt method
 * appends a path to ConstValue.REQUESTURL and wraps the model in an HttpBaseModel whose AppUserKey
 * is the account, the phone, or the model's own AppUserKey. It then serializes the body with
 * Json.NET, posts it, and stores the raw reply in ResultValue. The two user-lookup methods post an
 * anonymous body to ConstValue.REQUESTURLGGZY and deserialize the reply into an ApiRsltModel. The
 * synchronous variants run the async version on the thread pool and block until it finishes.
 */
using QuataNo.CommonUtils;
using QuataNo.Models.HttpModel;
using QuataNo.Models.Model;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace QuataNo.Services
{
    public class LoginHttpService : HttpService<LoginModel>
    {
        public async Task<OptRslt> LoginPostApi(LoginModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // The path is appended directly to the base address, and nothing is inserted
                // between them.
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/UserLogin";

                // The login body is keyed by Account, while the SMS, phone-check and password
                // methods key it by Phone.
                HttpBaseModel<LoginModel> thebody = new HttpBaseModel<LoginModel>()
                {
                    AppUserKey = model.Account,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                // Success here means only that the reply string is non-empty. The reply is not
                // parsed, so any non-empty body the server returns still gives Result true, and
                // callers must inspect ResultValue themselves.
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception ex)
            {
                // Only a fixed message is recorded and Result is not set, so callers see the
                // failure through Result staying at its initial value.
                result.ResultMessage = "登录服务出现有异常";
            }
            return result;
        }

        public async Task<OptRslt> VerifyCodeSendPostApi(LoginModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // This endpoint sends the code and SMSVerify checks it, so VerifyCodeSendPostApi
                // is expected to precede VerifyCodePostApi for the same Phone.
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/SMSSend";

                HttpBaseModel<LoginModel> thebody = new HttpBaseModel<LoginModel>()
                {
                    AppUserKey = model.Phone,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception ex)
            {
                result.ResultMessage = "获取验证码服务出现有异常";
            }
            return result;
        }

        /// <summary>
        /// 验证手机号码注册，忘记密码
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<OptRslt> CheckPhone(LoginModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // The same call serves both registration and password reset. Only the reply tells
                // the two cases apart.
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/CheckPhone";

                HttpBaseModel<LoginModel> thebody = new HttpBaseModel<LoginModel>()
                {
                    AppUserKey = model.Phone,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception ex)
            {
                result.ResultMessage = "获取验证手机号码服务出现异常";
            }
            return result;
        }

        public async Task<OptRslt> VerifyCodePostApi(LoginModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/SMSVerify";

                HttpBaseModel<LoginModel> thebody = new HttpBaseModel<LoginModel>()
                {
                    AppUserKey = model.Phone,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception)
            {
                result.ResultMessage = "获取验证码服务出现有异常";
            }
            return result;
        }

        public async Task<OptRslt> LoginPwdPostApi(LoginPwdModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/SetUserPwd";

                HttpBaseModel<LoginPwdModel> thebody = new HttpBaseModel<LoginPwdModel>()
                {
                    AppUserKey = model.Phone,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception)
            {
                result.ResultMessage = "设置密码服务出现有异常";
            }
            return result;
        }

        /// <summary>
        /// 调取物联平台的实名认证
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<OptRslt> LoginAuthPostApiAsync(LoginAuthModel model)
        {
            OptRslt result = new OptRslt();
            try
            {
                // Unlike the other OptRslt methods, the key comes from the model's own AppUserKey
                // rather than from its account or phone.
                string postUrl = ConstValue.REQUESTURL + "FlySMQ/UserAuth";

                HttpBaseModel<LoginAuthModel> thebody = new HttpBaseModel<LoginAuthModel>()
                {
                    AppUserKey = model.AppUserKey,
                    Data = model
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                result.Result = !string.IsNullOrEmpty(rslt);
                result.ResultValue = rslt;
            }
            catch (Exception)
            {
                result.ResultMessage = "实名认证服务服务出现有异常";
            }
            return result;
        }

        public OptRslt LoginAuthPostApi(LoginAuthModel model)
        {
            // Blocks the caller until the async call completes. Because the async version catches
            // its own exceptions, a failed request normally arrives as an OptRslt with a message.
            return Task.Run<OptRslt>(() => LoginAuthPostApiAsync(model).Result).Result;
        }

        //ReQEndpoint/FlySMQ/GetUserGUID
        public async Task<ApiRsltModel> GetUserGUIDAsync(dynamic model)
        {
            ApiRsltModel result = new ApiRsltModel();
            try
            {
                string postUrl = ConstValue.REQUESTURLGGZY + "FlySMQ/GetUserGUID";
                // Both UserGuid and USCC carry the same model.AppUserKey. Because model is
                // dynamic, a missing member is only detected at runtime, inside the try, so that
                // error ends up in Msg.
                var body = new
                {
                    UserGuid = model.AppUserKey,
                    USCC = model.AppUserKey
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(body), "");
                // If Json.NET yields null for the reply, the fresh empty ApiRsltModel is kept.
                result = JsonConvert.DeserializeObject<ApiRsltModel>(rslt) ?? result;
            }
            catch (Exception ex)
            {
                // Unlike the OptRslt methods, the exception text is appended to the message.
                result.Msg = "登录服务出现有异常:" + ex.Message;
            }
            return result;
        }

        public ApiRsltModel GetUserGUID(dynamic model)
        {
            // The task result is typed dynamic and is converted to ApiRsltModel at return.
            return Task.Run<dynamic>(() => GetUserGUIDAsync(model).Result).Result;
        }

        public ApiRsltModel GGZYUserEntity(dynamic model)
        {
            return Task.Run<dynamic>(() => GGZYUserEntityAsync(model).Result).Result;
        }

        public async Task<ApiRsltModel> GGZYUserEntityAsync(dynamic model)
        {
            ApiRsltModel result = new ApiRsltModel();
            try
            {
                string postUrl = ConstValue.REQUESTURLGGZY + "FlySMQ/GetUserEntity";
                var thebody = new
                {
                    UserGuid = model.AppUserKey,
                    USCC = model.AppUserKey
                };
                string rslt = await PostAsync(postUrl, JsonConvert.SerializeObject(thebody), "");
                // Unlike GetUserGUIDAsync, an empty reply is skipped before deserializing, so an
                // empty ApiRsltModel is returned.
                if (!string.IsNullOrEmpty(rslt))
                {
                    result = JsonConvert.DeserializeObject<ApiRsltModel>(rslt) ?? result;
                }
            }
            catch (Exception ex)
            {
                result.Msg = "登录服务出现有异常:" + ex.Message;
            }
            return result;
        }
    }
}
