/*
 * Turns the SDK's certificate-enrollment callback, which returns a list of certificate strings,
 * into an OptResult for CertService's shared taskCompletionSource.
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
    public class AsyncEnrollCertCallBack : Java.Lang.Object,IQRGetCertListCallBack
    {
        public void OnResult(IList<string> certList, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "申请证书成功";
                // Json.NET turns the list into a JSON array string: two entries "a" and "b" give
                // ["a","b"], and a null list gives the text null.
                tempResult.Data = JsonConvert.SerializeObject(certList);
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "申请证书失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
