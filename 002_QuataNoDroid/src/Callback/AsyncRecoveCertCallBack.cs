/*
 * Turns the SDK's certificate-recovery callback into an OptResult for CertService's shared
 * taskCompletionSource. The recovered certificate list goes into Data as a JSON array string.
 */
using Android.Runtime;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using QuataNo.Droid.Services;
using QuataNo.Models.Entity;
using Java.Lang;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace QuataNo.Droid.Callback
{
    public class AsyncRecoveCertCallBack : Java.Lang.Object, IQRGetCertListCallBack
    {
        public void OnResult(IList<string> certList, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            // Success depends only on e being null, so an empty list still counts as success and
            // serializes to [].
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "恢复证书成功";
                tempResult.Data = JsonConvert.SerializeObject(certList);
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "恢复证书失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
