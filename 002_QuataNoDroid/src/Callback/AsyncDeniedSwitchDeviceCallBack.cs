/*
 * Reports whether rejecting a device switch succeeded, as an OptResult without Data on
 * CertService's shared taskCompletionSource.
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
    public class AsyncDeniedSwitchDeviceCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            // Success here means the rejection call itself went through, signalled by a null
            // exception.
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "拒绝切换设备成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "拒绝切换设备失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
