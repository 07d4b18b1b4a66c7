/*
 * Receives the SDK's asynchronous certificate-list result, turns each SDK QRCertBean into the
 * app's Models.HttpModel.QRCertBean, and passes the outcome to a waiting caller through the task
 * completion source held by the CertService singleton. On success the list goes into
 * OptResult.Data as JSON; on failure only Result and Message are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Bean;
using CN.Top.QR.Sdk.Callback;
using QuataNo.CommonUtils;
using QuataNo.Models.Entity;
using QuataNo.Models.HttpModel;
using Java.Lang;
using Newtonsoft.Json;

namespace QuataNo.Droid.Callback
{
    /// <summary>
    /// 异步获取证书列表的回调方法
    /// </summary>
    public class AsyncQRGetCertInfoCallBack : Java.Lang.Object, IQRGetCertInfoCallBack
    {
        public void OnResult(IList<CN.Top.QR.Sdk.Bean.QRCertBean> listCertInfo, CertApiException e)
        {
            var opt = new OptResult();
            var certInfoList = new List<Models.HttpModel.QRCertBean>();

            if (e == null)
            {
                // Each SDK bean is copied field by field into the app model; an empty list still
                // counts as success and serializes to "[]".
                listCertInfo.ToList().ForEach(x =>
                {
                    certInfoList.Add(new Models.HttpModel.QRCertBean()
                    {
                        Subject = x.Subject,
                        SerialNumber = x.SerialNumber,
                        Issuer = x.Issuer,
                        BeginDate = x.BeginDate,
                        FinalDate = x.FinalDate,
                        HexMd5Buffer = x.HexMd5Buffer,
                        Base64Buffer = x.Base64Buffer
                    });
                });
                opt.Result = true;
                opt.Message = "获取证书信息成功";
                opt.Data = JsonConvert.SerializeObject(certInfoList);
            }
            else
            {
                opt.Result = false;
                opt.Message = "获取证书信息失败" + e.Message.GetErrorMsg();
            }


            // Completes the shared CertService task so its awaiter receives opt; a second
            // SetResult on the same source throws.
            Services.CertService.Instance.taskCompletionSource.SetResult(opt);
        }
    }
}
