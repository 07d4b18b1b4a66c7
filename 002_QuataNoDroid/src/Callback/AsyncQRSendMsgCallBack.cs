/*
 * Turns the SDK's verification-code send result into an OptResult and completes the CertService
 * task with it, returning the request uuid in Data on success.
 */
using System;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using QuataNo.Models.Entity;
using Java.Lang;

namespace QuataNo.Droid.Callback
{
    /// <summary>
    /// 异步获取手机验证码的回调方法
    /// </summary>
    public class AsyncQRSendMsgCallBack : Java.Lang.Object, IQRSendMsgCallBack
    {
        public void OnResult(string phone, string uuid, CertApiException e)
        {
            var opt = new OptResult();

            if (e == null)
            {
                opt.Result = true;
                // Masks the middle of the phone number and needs at least 11 characters:
                // 13812345678 shows as 138xxxx5678.
                opt.Message = "验证码已发送至“" + phone.Substring(0, 3) + "xxxx" + phone.Substring(7, 4) + "”";
                opt.Data = uuid;
            }
            else
            {
                opt.Result = false;
                opt.Message = "获取验证码失败" + e.Message.GetErrorMsg();
            }


            Services.CertService.Instance.taskCompletionSource.SetResult(opt);
        }
    }
}
