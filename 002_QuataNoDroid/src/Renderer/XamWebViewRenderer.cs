/*
 * Configures the native WebView behind every XamWebView: JavaScript is on, pinch zoom works
 * without on-screen buttons, and pages use a wide viewport zoomed out to fit the screen width.
 */
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using QuataNo.Droid.Renderer;
using QuataNo.Renderers;
using QuataNo.Views.Share;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Mobile;

[assembly: ExportRenderer(typeof(XamWebView), typeof(XamWebViewRenderer))]
namespace QuataNo.Droid.Renderer
{
    // 自定义样式
    public class XamWebViewRenderer : WebViewRenderer
    {
        private static XamWebView _xwebView;
        private XamWebView _webView;
        public XamWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                Control.Settings.JavaScriptEnabled = true; //注意，只有这个Java才会执行
                Control.Settings.BuiltInZoomControls = true;
                Control.Settings.DisplayZoomControls = false;
                // This flag is set to true on the next line, so both branches below always run.
                bool REQUERS_FOCUS_ENABLE;// 横向滚动条要求
                REQUERS_FOCUS_ENABLE = true;

                if (REQUERS_FOCUS_ENABLE) // 只去横向滚动条
                {
                    // UseWideViewPort makes the WebView honor the page's viewport meta tag, or use
                    // a wide viewport when the page has none.
                    Control.Settings.UseWideViewPort = true; // 设置此属性，可任意比例缩放
                }
                if (REQUERS_FOCUS_ENABLE)// 全屏
                {
                    // LoadWithOverviewMode starts the page zoomed out so its width fits the
                    // screen.
                    Control.Settings.LoadWithOverviewMode = true;
                }

                Control.Settings.SetSupportZoom(true);
                Control.Settings.DefaultZoom = WebSettings.ZoomDensity.Medium;
                Control.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.Normal);
            }
        }
    }
}
