/*
 * Reports the result of changing the user PIN to CertService's shared taskCompletionSource, as an
 * OptResult without Data.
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
    public class AsyncChangeUserPinCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "修改PIN码成功";
            }
            else
            {
                tempResult.Result = false;
                // Unlike most callbacks here, this failure message ignores e entirely and always
                // points the user to the old PIN, whatever the SDK reported.
                tempResult.Message = "修改PIN码失败, 请检查原PIN码" ;
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
