/*
 * Renders PayWebView through the custom WebViewClient, so the app-scheme links that client matches
 * are handed to another app and other URLs follow the normal Forms path.
 */
using Android.Content;
using Android.Webkit;
using QuataNo.Droid.Renderer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(QuataNo.Views.Share.PayWebView), typeof(PayWebRenderer))]
namespace QuataNo.Droid.Renderer
{
    public class PayWebRenderer : WebViewRenderer
    {
        /// <summary>
        /// Kept from the constructor because both GetWebViewClient and the fallback WebView need
        /// it.
        /// </summary>
        private Context _context;
        public PayWebRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override FormsWebViewClient GetWebViewClient()
        {
            return new WebViewClient(_context, this);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            // A native WebView is built here only when the base created none; the base's own
            // WebView takes its client from GetWebViewClient.
            if (Control == null)
            {
                var webView = new Android.Webkit.WebView(_context);
                webView.SetWebViewClient(new WebViewClient(_context, this));

                // JavaScript is switched on explicitly only for this fallback WebView.
                webView.Settings.JavaScriptEnabled = true;

                SetNativeControl(webView);
            }



        }
    }
}
