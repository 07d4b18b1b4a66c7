/*
 * Intercepts WebView navigation to URLs starting with weixin or alipay and opens them with an
 * ACTION_VIEW intent, so the app registered for that scheme handles them. All other URLs go to the
 * Forms base client.
 */
using Android.Content;
using Android.Net;
using Android.Webkit;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace QuataNo.Droid.Renderer
{
    /// <summary>
    /// Extends the Forms client, so the page still hears Navigating and Navigated.
    /// </summary>
    public class WebViewClient : FormsWebViewClient
    {
        private Context _context;
        public WebViewClient(Context context, WebViewRenderer renderer) : base(renderer)
        {
            _context = context;
        }

        [Obsolete]
        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {
            //1, 微信以及支付宝的协议

            if (url.StartsWith("weixin") || url.StartsWith("alipay") || url.StartsWith("alipays"))

            {

                // 表示要跳转到微信客户端

                Intent intent = new Intent();

                intent.SetAction(Intent.ActionView);

                // The full URL, parameters included, is passed on unchanged as the intent data.
                intent.SetData(Android.Net.Uri.Parse(url));

                try
                {
                    _context.StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    // No installed app handles this scheme.
                }

                // Returning true stops the WebView from loading the URL itself, even when no app
                // was found.
                return true;

            }

            return base.ShouldOverrideUrlLoading(view, url);
        }
    }
}
