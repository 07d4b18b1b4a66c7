/*
 * Handles QR-code identity authentication through the same IQrActiveCallBack interface as
 * activation. It posts an OptResult with the userID to CertService's shared taskCompletionSource.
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
    // 二维码身份认证
    public class AsyncQrCodeRecgCallBack : Java.Lang.Object, IQrActiveCallBack
    {
        public void OnResult(string userID, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                tempResult.Result = true;
                tempResult.Message = "二维码身份认证成功";
                tempResult.Data = userID;
            }
            else
            {
                tempResult.Result = false;
                // The failure text ignores e and always suggests checking the PIN, so every SDK
                // error here surfaces with this same message.
                tempResult.Message = "二维码身份认证失败,请检查PIN码";
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
