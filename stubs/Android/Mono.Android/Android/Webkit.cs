// Stand-in for Mono.Android's Android.Webkit and Android.Net: the native web view the renderers
// configure (settings kept, no engine), and the network state (the phone is on Wi-Fi unless its network is switched off).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute
    {
    }

    [Register("android/webkit/WebSettings", DoNotGenerateAcw = true)]
    public class WebSettings : Java.Lang.Object
    {
        public enum ZoomDensity
        {
            Far,
            Medium,
            Close,
        }

        public enum LayoutAlgorithm
        {
            Normal,
            SingleColumn,
            NarrowColumns,
            TextAutosizing,
        }

        public bool JavaScriptEnabled { get; set; }
        public bool BuiltInZoomControls { get; set; }
        public bool DisplayZoomControls { get; set; } = true;
        public bool UseWideViewPort { get; set; }
        public bool LoadWithOverviewMode { get; set; }
        public ZoomDensity DefaultZoom { get; set; } = ZoomDensity.Medium;
        public bool SupportZoom { get; private set; } = true;
        public LayoutAlgorithm Algorithm { get; private set; } = LayoutAlgorithm.Normal;

        public void SetSupportZoom(bool support) => SupportZoom = support;

        public void SetLayoutAlgorithm(LayoutAlgorithm l) => Algorithm = l;
    }

    [Register("android/webkit/WebViewClient", DoNotGenerateAcw = true)]
    public class WebViewClient : Java.Lang.Object
    {
        [Obsolete]
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

        public virtual void OnPageFinished(WebView view, string url)
        {
        }
    }

    public interface IValueCallback
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    [Register("android/webkit/WebView", DoNotGenerateAcw = true)]
    public class WebView : Android.Views.View
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient WebViewClient { get; private set; }
        public string Url { get; private set; }

        /// <summary>The objects pages reach as window.NAME.</summary>
        public IDictionary<string, Java.Lang.Object> JavascriptInterfaces { get; } = new Dictionary<string, Java.Lang.Object>();

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        /// <summary>A page load asks the client first, as Android does; "javascript:" runs in the page.</summary>
        public void LoadUrl(string url)
        {
            // A "javascript:" URL is dropped here: no script runs, Url keeps its old value and the
            // client is not asked, whereas on Android the script runs in the current page.
            if (url.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return;
            if (WebViewClient == null || !WebViewClient.ShouldOverrideUrlLoading(this, url))
            {
                Url = url;
                // Called at once, inside LoadUrl, whereas Android calls OnPageFinished later, on
                // the UI thread, once the page has finished loading.
                WebViewClient?.OnPageFinished(this, url);
            }
        }

        /// <summary>Scripts have no engine to run in here, as with "javascript:" URLs.</summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
        }

        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => JavascriptInterfaces[interfaceName] = obj;

        public void RemoveJavascriptInterface(string name) => JavascriptInterfaces.Remove(name);
    }
}

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        public string Scheme => text.IndexOf(':') > 0 ? text.Substring(0, text.IndexOf(':')) : null;

        public override string ToString() => text;
    }

    public enum ConnectivityType
    {
        Mobile = 0,
        Wifi = 1,
    }

    [Register("android/net/NetworkInfo", DoNotGenerateAcw = true)]
    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(ConnectivityType type, bool connected)
        {
            Type = type;
            IsConnected = connected;
        }

        public ConnectivityType Type { get; }
        public bool IsConnected { get; }
    }

    /// <summary>The phone is online through Wi-Fi while its network is on; its mobile data is not connected.</summary>
    [Register("android/net/ConnectivityManager", DoNotGenerateAcw = true)]
    public class ConnectivityManager : Java.Lang.Object
    {
        public static ConnectivityManager FromContext(Context context) => new ConnectivityManager();

        public NetworkInfo ActiveNetworkInfo => Stubs.Device.Phone.Online ? GetNetworkInfo(ConnectivityType.Wifi) : null;

        public NetworkInfo GetNetworkInfo(ConnectivityType networkType) => new NetworkInfo(networkType, Stubs.Device.Phone.Online && networkType == ConnectivityType.Wifi);
    }
}
