/*
 * Wraps the SDK's QR-code signing result in an OptResult and completes the shared CertService task
 * with it.
 */
using System;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.Models.Entity;
using Java.Lang;

namespace QuataNo.Droid.Callback
{
    /// <summary>
    /// 异步给二维码签名的回调方法
    /// </summary>
    public class AsyncQRSignCodeCallBack : Java.Lang.Object, IQRSignCodeCallBack
    {

        public void OnResult(string signResult, CertApiException e)
        {
            var opt = new OptResult();

            if (e == null)
            {
                opt.Result = true;
                opt.Message = "签名成功";
                opt.Data = signResult;
            }
            else
            {
                opt.Result = false;
                // Unlike the other callbacks, this failure message leaves out the SDK error text,
                // and Data stays unset.
                opt.Message = "签名失败";
            }


            Services.CertService.Instance.taskCompletionSource.SetResult(opt);
        }
    }
}
