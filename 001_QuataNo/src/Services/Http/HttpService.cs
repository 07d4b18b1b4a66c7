/*
 * Posts form-encoded data to an absolute URL and returns the reply body as text. The body is built
 * by Utils.DictionaryToString and sent as UTF-8. The result is the body on a success status, an
 * empty string on any other status, or the exception's message if the send throws.
 */
using QuataNo.CommonUtils;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace QuataNo.Services.Http
{
    public class HttpService
    {
        private HttpClient _client;
        private string _serviceUrl = "";
        public HttpService()
        {
            _client = new HttpClient();
        }

        public HttpService(string url)
        {
            _serviceUrl = url;
            _client = new HttpClient();
        }
        public async Task<string> PostAsync(string url, dynamic param, string token = "")
        {
            // new Uri runs before the try, so a relative or malformed url throws to the caller
            // instead of coming back as a message.
            Uri uri = new Uri(url);
            var dynamicParam = Utils.DictionaryToString(param);
            StringContent content = new StringContent(dynamicParam, Encoding.UTF8);
            content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
            try
            {
                HttpResponseMessage response = await _client.PostAsync(uri, content);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
