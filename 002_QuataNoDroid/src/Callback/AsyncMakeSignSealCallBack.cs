/*
 * Reports whether creating or changing a signature seal succeeded, as an OptResult without Data on
 * CertService's shared taskCompletionSource.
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
    public class AsyncMakeSignSealCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult = new OptResult();
            // The same callback and messages serve both creating and changing a seal, so the
            // result does not say which of the two ran.
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "制作/修改印章成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "制作/修改印章失败"+e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
