/*
 * Turns the SDK's user-authentication callback into an OptResult and passes it to
 * CertService.Instance.taskCompletionSource, the field shared by every callback here.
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
    public class AsyncAuthenUserCallBack : Java.Lang.Object ,IQRAuthenUserCallBack
    {
        public void OnResult(string userID, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            // A null exception means success, and the returned userID then goes into Data. On
            // failure Data is not assigned.
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "切换设备成功";
                tempResult.Data = userID;
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "切换设备失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
