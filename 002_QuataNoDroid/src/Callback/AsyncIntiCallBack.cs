/*
 * Reports SDK initialization as an OptResult on CertService's shared taskCompletionSource.
 * InitCallBack reports the same kind of event through Application.Current.Properties instead.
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
    public class AsyncIntiCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            OptResult tempResult =new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "sdk初始化成功";
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "sdk初始化失败" + e.Message.GetErrorMsg();
            }

            // Neither branch sets Data, so Result alone tells success from failure.
            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
