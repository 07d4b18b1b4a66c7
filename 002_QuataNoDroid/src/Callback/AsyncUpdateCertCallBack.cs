/*
 * Turns the SDK's certificate-update callback into an OptResult for CertService's shared
 * taskCompletionSource. The returned certificate list goes into Data as JSON text.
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
    public class AsyncUpdateCertCallBack : Java.Lang.Object, IQRGetCertListCallBack
    {
        public void OnResult(IList<string> certList, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "更新证书成功";
                // Each certificate string becomes one element of the JSON array in the list's
                // order, for example ["c1","c2"] for two certificates.
                tempResult.Data = JsonConvert.SerializeObject(certList);
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "更新证书失败" + e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
