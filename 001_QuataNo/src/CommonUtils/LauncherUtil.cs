using System;
using System.Linq;
using Xamarin.Essentials;

namespace QuataNo.CommonUtils
{
    /// <summary>
    /// Opens other apps by URI and splits the query strings of incoming links.
    /// </summary>
    public class LauncherUtil
    {
        private string RequestScheme { get; set; }

        /// <summary>
        /// constructor function
        /// default RequestScheme is ggzyjy-fly://
        /// If you want to use a different scheme, Please use the overloaded constructor.
        /// </summary>
        public LauncherUtil()
        {
            this.RequestScheme = ("ggzyjy-fly://");
        }

        public LauncherUtil(string scheme)
        {
            this.RequestScheme = (scheme);
        }

        /// <summary>
        /// use this function to open the other app
        /// </summary>
        public async System.Threading.Tasks.Task<bool> OpenAppAsync(string uri)
        {
            if (!uri.Contains("://"))
            {
                uri = this.RequestScheme + uri;
            }
            // TryOpenAsync returns false, not an exception, when no app can handle the URI.
            return await Launcher.TryOpenAsync(uri);
        }

        /// <summary>
        /// 获取请求参数
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static System.Collections.Generic.Dictionary<string, string> ParseQueryString(Uri uri)
        {
            if (string.IsNullOrWhiteSpace(uri.Query))
            {
                return new System.Collections.Generic.Dictionary<string, string>();
            }

            // Repeated keys are joined with commas and a key without "=" gets an empty value:
            // "?a=1&a=2&b" gives a="1,2" and b="". Values are not URL-decoded.
            return uri.Query
                .Substring(1) // Remove '?'
                .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries) // Split into key-value pairs
                .Select(param => param.Split(new[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries)) // Split into key + value
                .GroupBy(part => part[0], part => part.Length > 1 ? part[1] : string.Empty) // Group sets of values per key
                .ToDictionary(group => group.Key, group => string.Join(",", group));
        }
        public static System.Collections.Generic.Dictionary<string, string> ParseQueryString(string query)
        {
            if (string.IsNullOrWhiteSpace(query))
            {
                return new System.Collections.Generic.Dictionary<string, string>();
            }
            // The first character is always dropped, so the string must start with "?".
            return query
                .Substring(1) // Remove '?'
                .Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries) // Split into key-value pairs
                .Select(param => param.Split(new[] { '=' }, 2, StringSplitOptions.RemoveEmptyEntries)) // Split into key + value
                .GroupBy(part => part[0], part => part.Length > 1 ? part[1] : string.Empty) // Group sets of values per key
                .ToDictionary(group => group.Key, group => string.Join(",", group));
        }
    }
}
