/*
 * Passes the business type that the SDK recognised from a scanned QR code back to CertService's
 * shared taskCompletionSource as an OptResult.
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
    public class AsyncHandleQrCodeCallBack : Java.Lang.Object, IQRHandleQrCodeCallBack
    {
        public void OnResult(string businessType, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "识别业务类型成功";
                // The businessType string is stored unchanged, and whoever reads Data decides what
                // to do with it.
                tempResult.Data = businessType;
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "识别业务类型失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);

        }
    }
}
