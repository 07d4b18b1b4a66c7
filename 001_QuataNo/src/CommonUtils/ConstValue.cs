/*
 * Builds the app's HTTP and WebSocket endpoints from one host:port read from an environment
 * variable when the type initializes, and reads two credential values the same way; an unset or
 * empty variable falls back to the built-in default.
 */
using System;

namespace QuataNo.CommonUtils
{
    /// <summary>
    /// 服务地址配置；切换地区时重新赋值。默认指向环境变量 QUATANO_SERVER（未设置时为 127.0.0.1:5080）
    /// </summary>
    public static class ConstValue
    {
        /// <summary>
        /// Must stay above the URL fields: static initializers run in text order, and a URL field
        /// placed first would see Server as null. The URLs are built once, so reassigning one later
        /// leaves the others unchanged.
        /// </summary>
        private static readonly string Server = Setting("QUATANO_SERVER", "127.0.0.1:5080");

        public static string REQUESTURL = $"http://{Server}/App/";

        public static string REQUESTURLGGZY = $"http://{Server}/API_Security/";

        public static string SHORTURL = $"http://{Server}/API_Security/";

        /// <summary>
        /// WebSocket 主机:端口
        /// </summary>
        public static string WEBSOCKETURL = Server;

        public static string API_URL = $"http://{Server}/";

        public static string SECRETID = Setting("QUATANO_SECRETID", "local");

        public static string SECRETKEY = Setting("QUATANO_SECRETKEY", "local");

        private static string Setting(string name, string defaultValue)
        {
            var value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
