/*
 * Delivers the SDK's encryption output as an OptResult to CertService's shared
 * taskCompletionSource. On success the ciphertext string goes into Data.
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
    public class AsyncEncryptCallBack : Java.Lang.Object, IQREncryptCallBack
    {
        public void OnResult(string encResult, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "加密成功";
                tempResult.Data = encResult;
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "加密失败"+e.Message.GetErrorMsg();
            }

            // Completing the shared source is the last step, after Result, Message and Data are
            // set, so the object is fully built before it is handed over.
            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
