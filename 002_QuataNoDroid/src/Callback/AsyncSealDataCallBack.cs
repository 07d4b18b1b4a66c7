/*
 * Receives the SDK's seal list and maps each SDK SealDataModel to the app's
 * Models.Entity.SealDataModel. It then completes the CertService singleton's task with an
 * OptResult that carries the list as JSON on success or an error message on failure.
 */
using CN.Alrilix.Selrolio;
using CN.Top.QR.Sdk.Callback;
using CN.Top.QR.Sdk.E;
using QuataNo.CommonUtils;
using QuataNo.Models.Entity;
using Java.Lang;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace QuataNo.Droid.Callback
{
    public class AsyncSealDataCallBack : Java.Lang.Object, ISealDataCallBack
    {
        public void OnResult(IList<CN.Top.QR.Sdk.E.SealDataModel> sealDataModel, CertApiException e)
        {
            var optResult = new OptResult();

            if (e == null)
            {
                optResult.Result = true;
                optResult.Message = "获取印章成功";
                var dtoSealDataModel = new List<Models.Entity.SealDataModel>();
                // Only ID, name and Base64 image are copied; an empty list still reports success
                // with Data "[]".
                sealDataModel.ToList().ForEach(s =>
                {
                    dtoSealDataModel.Add(new Models.Entity.SealDataModel()
                    {
                        SealID = s.SealID,
                        SealName = s.SealName,
                        SealImgBase64 = s.SealImgBase64
                    });
                });
                optResult.Data = JsonConvert.SerializeObject(dtoSealDataModel);
            }

            else
            {
                optResult.Result = false;
                optResult.Message = "获取印章失败" + e.Message.GetErrorMsg();
            }

            // Both branches reach this call, so the awaiting caller is released on success and on
            // failure.
            Services.CertService.Instance.taskCompletionSource.SetResult(optResult);

        }
    }
}
