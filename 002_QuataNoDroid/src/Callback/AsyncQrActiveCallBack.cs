/*
 * Converts the SDK's QR-code activation callback into an OptResult and completes CertService's
 * shared taskCompletionSource. On success the activated userID goes into Data.
 */
using Android.Runtime;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using QuataNo.Droid.Services;
using QuataNo.Models.Entity;
using Java.Lang;
using Newtonsoft.Json;
using System;

namespace QuataNo.Droid.Callback
{
    // 二维码扫码激活
    public class AsyncQrActiveCallBack : Java.Lang.Object, IQrActiveCallBack
    {
        public void OnResult(string userID, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "激活成功";
                tempResult.Data = userID;
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "激活失败"+e.Message.GetErrorMsg();
                // Besides the user message, the whole exception is serialized by Json.NET and
                // written to the Android error log under the class-name tag before the result is
                // handed over.
                Android.Util.Log.Error("AsyncQrActiveCallBack", JsonConvert.SerializeObject(e));
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);

        }
    }
}
