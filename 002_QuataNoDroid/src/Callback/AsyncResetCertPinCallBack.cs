/*
 * Reports a certificate PIN reset as an OptResult without Data on CertService's shared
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
    public class AsyncResetCertPinCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "修改pin码成功";
            }
            else
            {
                tempResult.Result = false;
                // The failure message appends e.Message.GetErrorMsg() directly after the fixed
                // prefix with no separator between them.
                tempResult.Message = "修改pin码失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
