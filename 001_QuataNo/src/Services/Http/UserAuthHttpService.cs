/*
 * Posts an audit request to the configured API address and parses the JSON reply into a
 * WyApiResult. If the call or the parsing throws, the caller gets the freshly constructed result
 * instead of an exception.
 */
using QuataNo.CommonUtils;
using QuataNo.Models.HttpModel;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace QuataNo.Services.Http
{
    public class UserAuthHttpService :HttpService
    {

        public async Task<WyApiResult> Audit(dynamic param)
        {
            
            var wyApiResult = new WyApiResult();

            try
            {
                string url = ConstValue.API_URL;
                wyApiResult = JsonConvert.DeserializeObject<WyApiResult>(await this.PostAsync(url, param));
            }
            catch (Exception e)
            {
            }
            return wyApiResult;
        }
    }
}
