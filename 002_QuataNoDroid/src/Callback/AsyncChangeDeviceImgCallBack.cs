/*
 * Packs the device-switch QR code returned by the SDK into an OptResult whose Data is JSON text,
 * then completes CertService's shared taskCompletionSource.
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

namespace QuataNo.Droid.Callback
{
    public class AsyncChangeDeviceImgCallBack : Java.Lang.Object, IQRChangeDeviceImgCallBack
    {
        public void OnResult(string uuid, byte[] qrCodeImageData, CertApiException e)
        {
            OptResult tempResult = new OptResult();
            if (e == null)
            {
                SwitchDeviceResult switchDeviceResult = new SwitchDeviceResult();
                switchDeviceResult.uuid = uuid;
                // The image bytes are Base64-encoded so they fit in a string field. For example,
                // the three bytes 0x89 0x50 0x4E become "iVBO".
                switchDeviceResult.qrCode = Convert.ToBase64String(qrCodeImageData);

                tempResult.Result = true;
                tempResult.Message = "二维码生成成功";
                // Data holds the SwitchDeviceResult serialized by Json.NET with its uuid and
                // qrCode members, so the reader must deserialize it.
                tempResult.Data = JsonConvert.SerializeObject(switchDeviceResult);
            }
            else
            {
                tempResult.Result = false;
                tempResult.Message = "二维码生成失败"+e.Message.GetErrorMsg();
            }

            CertService.Instance.taskCompletionSource.SetResult(tempResult);
        }
    }
}
