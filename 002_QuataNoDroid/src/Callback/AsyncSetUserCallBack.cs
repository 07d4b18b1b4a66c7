/*
 * Reports selecting the user in the SDK as an OptResult without Data on CertService's shared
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
    public class AsyncSetUserCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "选定用户成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "选定用户失败" + e.Message.GetErrorMsg();
            }

            // The result carries no user identifier, so callers learn only whether the selection
            // succeeded.
            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
