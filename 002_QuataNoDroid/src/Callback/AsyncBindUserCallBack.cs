/*
 * Maps the bind-user SDK callback to an OptResult with no Data. On success it sets Result and a
 * fixed message; on failure it sets Result to false and a prefix plus e.Message.GetErrorMsg().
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
    public class AsyncBindUserCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "绑定用户成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "绑定用户失败" + e.Message.GetErrorMsg();
            }

            // SetResult is the only way this outcome leaves the callback, since the method returns
            // nothing to the SDK.
            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
