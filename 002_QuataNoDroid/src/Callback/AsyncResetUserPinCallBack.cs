/*
 * Reports a user PIN reset as an OptResult without Data on CertService's shared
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
    public class AsyncResetUserPinCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "重置PIN码成功";
            }
            else
            {
                tempResult.Result = false;
                // This failure message puts a full-width colon between the prefix and
                // e.Message.GetErrorMsg(), unlike the plain concatenation in the other callbacks
                // that append the error.
                tempResult.Message = "重置PIN码失败："+e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
