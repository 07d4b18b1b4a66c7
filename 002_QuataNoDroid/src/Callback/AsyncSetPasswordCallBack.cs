/*
 * Reports setting the administrator PIN as an OptResult without Data on CertService's shared
 * taskCompletionSource.
 */
using Android.Renderscripts;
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
    public class AsyncSetPasswordCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            // Only whether e is null decides Result. The exception's content matters only for the
            // failure message.
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "设置管理员pin码成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "设置管理员pin码失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
