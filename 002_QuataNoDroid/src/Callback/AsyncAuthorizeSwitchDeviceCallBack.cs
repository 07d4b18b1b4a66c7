/*
 * Reports the outcome of authorizing a device switch as an OptResult on CertService's shared
 * taskCompletionSource. The SDK call returns only an exception, or null on success.
 */
using Android.Runtime;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using QuataNo.Droid.Services;
using QuataNo.Models.Entity;
using Java.Lang;
using System;

namespace QuataNo.Droid.Callback
{
    public class AsyncAuthorizeSwitchDeviceCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "授权切换设备成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "授权切换设备失败" + e.Message.GetErrorMsg();
            }

            // The field is read when the callback fires, so the result goes to whichever source it
            // holds at that moment.
            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
