/*
 * Wraps one HttpClient with CRUD calls against ServiceUrl and generic JSON helpers, some of which
 * pass bodies through SM2Utils. The CRUD methods append a fixed path to ServiceUrl and read the
 * reply body as a boolean. The generic helpers deserialize into T2 and fall back to new T2() when
 * the status fails or parsing throws. PostAsync and PostAsync<T2> wrap outgoing JSON through
 * HttpEncrypt and unwrap replies through HttpDecrypt, while PostUnEncAsync sends and reads plain
 * JSON.
 */
using Newtonsoft.Json;
using SMUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace QuataNo.Services
{
    public class HttpService<T> where T : new()
    {
        /// <summary>
        /// Shared by every method except GetAsyncImg, which builds its own client.
        /// </summary>
        private HttpClient client;
        private string ServiceUrl = "";
        public HttpService()
        {
            client = new HttpClient();
        }

        public HttpService(string url)
        {
            ServiceUrl = url;
            client = new HttpClient();
        }

        public async Task<bool> AddItemAsync(T item)
        {

            // Paths are appended to ServiceUrl as is: a base ending in /api gives /api/Add/, and a
            // base ending in a slash gives a doubled one.
            Uri uri = new Uri(ServiceUrl + "/Add/");

            var json = JsonConvert.SerializeObject(item);
            var content = new StringContent(json);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            HttpResponseMessage response = await client.PostAsync(uri, content);
            bool result;
            if (response.IsSuccessStatusCode)
            {
                // Convert.ToBoolean accepts only a body of true or false in any case, with
                // surrounding whitespace ignored. Any other body, such as 1 or a JSON object,
                // throws FormatException, which is not caught here.
                result = System.Convert.ToBoolean((await response.Content.ReadAsStringAsync()));
                return result;
            }
            return false;
        }

        public async Task<bool> UpdateItemAsync(T item)
        {
            Uri uri = new Uri(ServiceUrl + "/Update/");

            var json = JsonConvert.SerializeObject(item);
            var content = new StringContent(json);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            HttpResponseMessage response = await client.PostAsync(uri, content);
            bool result;
            if (response.IsSuccessStatusCode)
            {
                result = System.Convert.ToBoolean((await response.Content.ReadAsStringAsync()));
                return result;
            }
            return false;
        }

        public async Task<bool> DeleteItemAsync(string id)
        {
            // The whole URL, id included, is used as the format string with string.Empty as the
            // only argument. A {0} in it becomes empty, and any other brace throws
            // FormatException.
            Uri uri = new Uri(string.Format(ServiceUrl + "/Delete/?id=" + id, string.Empty));

            HttpResponseMessage response = await client.DeleteAsync(uri);
            bool result;
            if (response.IsSuccessStatusCode)
            {
                result = System.Convert.ToBoolean((await response.Content.ReadAsStringAsync()));
                return result;
            }
            return false;
        }

        public async Task<IEnumerable<T>> GetItemsAsync(int page, int rows)
        {

            // page and rows go out as the page and count query parameters. For example, page 2 and
            // rows 20 give /Get/?page=2&count=20.
            Uri uri = new Uri(string.Format(ServiceUrl + "/Get/?page=" + page + "&count=" + rows, string.Empty));

            List<T> Items = new List<T>();
            try
            {
                HttpResponseMessage response = await client.GetAsync(uri);

                if (response.IsSuccessStatusCode)
                {
                    string content = await response.Content.ReadAsStringAsync();
                    try
                    {
                        // A body that fails to parse leaves the empty list. A body of null
                        // deserializes to null, so Items can be null.
                        Items = JsonConvert.DeserializeObject<List<T>>(content);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception)
            {
                // Network failures reach the caller, while parse failures above are swallowed.
                throw;
            }
            return Items;
        }

        /// <summary>
        /// Both complete at once with true and send no request.
        /// </summary>
        public Task<bool> PullLatestAsync()
        {
            return Task.FromResult(true);
        }

        public Task<bool> SyncAsync()
        {
            return Task.FromResult(true);
        }

        public async Task<string> PostAsync(string url, string json, string token = "")
        {
            Uri uri = new Uri(url);
            var content = new StringContent(HttpEncrypt(json));
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");
            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                if (response.IsSuccessStatusCode)
                {
                    return HttpDecrypt(await response.Content.ReadAsStringAsync());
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
        public async Task<T2> PostAsync<T2>(string url, string json) where T2 : new()
        {

            Uri uri = new Uri(url);
            var content = new StringContent(HttpEncrypt(json));
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            HttpResponseMessage response = await client.PostAsync(uri, content);
            // Callers get a default-constructed T2, not null, on a non-success status or parse
            // failure. Send errors are not caught and propagate.
            T2 Items = new T2();
            if (response.IsSuccessStatusCode)
            {
                var content2 = HttpDecrypt(await response.Content.ReadAsStringAsync());
                try
                {
                    Items = JsonConvert.DeserializeObject<T2>(content2);
                }
                catch (Exception)
                {

                }
            }
            return Items;
        }
        public async Task<T2> PostUnEncAsync<T2>(string url, string json) where T2 : new()
        {

            Uri uri = new Uri(url);
            var content = new StringContent(json);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            HttpResponseMessage response = await client.PostAsync(uri, content);
            T2 Items = new T2();
            if (response.IsSuccessStatusCode)
            {
                var content2 = await response.Content.ReadAsStringAsync();
                try
                {
                    Items = JsonConvert.DeserializeObject<T2>(content2);
                }
                catch (Exception)
                {

                }
            }
            return Items;
        }

        //异步请求Get
        public async Task<string> GetAsync(string url)
        {
            Uri uri = new Uri(url);
            HttpResponseMessage response = await client.GetAsync(uri);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return "";
            }
        }

        //异步请求文件
        public async Task<string> GetAsyncImg(string url)
        {
            Uri uri = new Uri(url);
            // A separate client caps the buffered reply at 2,560,000 bytes, and a larger body
            // makes the request fail with an exception. The reply is still returned as text.
            HttpClient client = new HttpClient
            {
                MaxResponseContentBufferSize = 2560000
            };
            HttpResponseMessage response = await client.GetAsync(uri);
            if (response.IsSuccessStatusCode)
            {
                return await response.Content.ReadAsStringAsync();
            }
            else
            {
                return "";
            }
        }
        public async Task<T2> GetAsync<T2>(string url) where T2 : new()
        {

            Uri uri = new Uri(url);
            HttpResponseMessage response = await client.GetAsync(uri);

            T2 Items = new T2();
            if (response.IsSuccessStatusCode)
            {
                string content = await response.Content.ReadAsStringAsync();
                try
                {
                    Items = JsonConvert.DeserializeObject<T2>(content);
                }
                catch (Exception)
                {

                }
            }
            return Items;
        }

        private string HttpEncrypt(string json = "")
        {
            // The request body becomes a JSON object whose only property, rsp, holds the output of
            // SM2Utils.Encrypt.
            return JsonConvert.SerializeObject(new { rsp = SM2Utils.Encrypt(json) });
        }

        private string HttpDecrypt(string json)
        {
            // Replies that begin with {"status" pass through unchanged, as does an empty string.
            // Anything else is read as TempData, and its data field is passed to SM2Utils.Decrypt.
            if (json.StartsWith("{\"status\"") || string.IsNullOrEmpty(json))
            {
                return json;
            }

            string resultData = JsonConvert.DeserializeObject<TempData>(json)?.data;
            resultData = SM2Utils.Decrypt(resultData);
            // The text is turned into bytes with Encoding.Default and read back as UTF-8. It stays
            // unchanged when Encoding.Default is UTF-8, as on .NET Core; with another default code
            // page the text is reinterpreted.
            resultData = Encoding.UTF8.GetString(Encoding.Default.GetBytes(resultData));
            return resultData;

        }
    }

    /// <summary>
    /// Reply shape read by HttpDecrypt. Json.NET binds only the public field data.
    /// </summary>
    public class TempData
    {
        public string data;
    }
}
