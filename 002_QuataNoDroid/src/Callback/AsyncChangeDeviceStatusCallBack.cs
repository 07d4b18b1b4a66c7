/*
 * Converts the SDK's switch-status query callback into an OptResult for CertService's shared
 * taskCompletionSource.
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
    public class AsyncChangeDeviceStatusCallBack: Java.Lang.Object, IQRChangeDeviceStatusCallBack
    {
        public void OnResult(string switchStatus, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "查询授权扫码状态成功";
                // The status string is stored unparsed, exactly as returned. It is stored only
                // when e is null, so a failed query leaves Data unassigned even if switchStatus
                // had a value.
                tempResult.Data = switchStatus;
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "查询授权扫码状态失败"+e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
