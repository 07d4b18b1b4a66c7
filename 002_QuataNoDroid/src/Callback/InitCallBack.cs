/*
 * Records the outcome of SDK initialization in Application.Current.Properties instead of
 * completing a task. Other code reads it later from sdkInitStatus and sdkInitMessage.
 */
using Android.Runtime;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using Java.Lang;
using System;
using Xamarin.Forms;

namespace QuataNo.Droid.Callback
{
    /// <summary>
    /// 初始化回调
    /// </summary>
    public class InitCallBack : Java.Lang.Object, IQRCommonCallBack
    {
        public void OnResult(CertApiException e)
        {
            if (e == null)
            {
                Android.Util.Log.Debug("天威SDK初始化", "sdk初始化成功");
                Application.Current.Properties["sdkInitMessage"] = "sdk初始化成功";
                // sdkInitStatus is 1 on success and 0 on failure.
                Application.Current.Properties["sdkInitStatus"] = 1;
            }
            else
            {
                var msg = "sdk初始化失败" + e.Message;
                Android.Util.Log.Error("天威SDK初始化", msg);
                // The log gets the raw message, while the stored message goes through
                // GetErrorMsg() with the prefix already included.
                Application.Current.Properties["sdkInitMessage"] = msg.GetErrorMsg();
                Application.Current.Properties["sdkInitStatus"] = 0;
            }
        }
    }
}
