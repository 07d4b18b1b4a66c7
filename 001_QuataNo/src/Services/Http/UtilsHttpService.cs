/*
 * Fetches an OAuth access token by posting the client id and secret as JSON to the token endpoint.
 * The reply is parsed into TokenNtt, and only its access token is returned. Any exception is
 * caught, so the caller then gets null.
 */
using System;
using System.Threading.Tasks;

using QuataNo.CommonUtils;
using Newtonsoft.Json;

namespace QuataNo.Services.Http
{
    public class UtilsHttpService : HttpService<object>
    {
        

        public static async Task<string> GetToken(string client_id, string client_secret)
        {
            TokenNtt result = new TokenNtt();
            string url = ConstValue.REQUESTURL + "api/oAuth/getToken";
            try
            {
                HttpService<object> http = new HttpService<object>();
                var data = await http.PostAsync(url, JsonConvert.SerializeObject(
                    new
                    {
                        client_id = client_id,
                        client_secret = client_secret
                    }));
                // The fallback keeps result non-null, so reading access_token after a null reply
                // yields null instead of throwing.
                result = JsonConvert.DeserializeObject<TokenNtt>(data) ?? new TokenNtt();
            }
            catch (Exception e)
            {
                var m = "异常原因" + e.Message;
            }
            return result.access_token;
        }
    }

    /// <summary>
    /// Json.NET fills these by property name, so they have to match the reply's keys; expires_in is
    /// read as text.
    /// </summary>
    public class TokenNtt
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
