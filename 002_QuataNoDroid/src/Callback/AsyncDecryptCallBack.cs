/*
 * Delivers the SDK's decryption result as an OptResult to CertService's shared
 * taskCompletionSource. On success Data carries the decrypted string exactly as the SDK returned
 * it.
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
    public class AsyncDecryptCallBack : Java.Lang.Object, IQRDencryptCallBack
    {
        public void OnResult(string decResult, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "解密成功";
                tempResult.Data = decResult;
            }
            else
            {
                tempResult.Result = false;
                // On failure no output is kept: Data stays unassigned and only the message
                // describes the error.
                tempResult.Message = "解密失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
