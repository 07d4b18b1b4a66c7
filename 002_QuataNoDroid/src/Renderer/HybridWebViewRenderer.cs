/*
 * Connects page JavaScript to the HybridWebView element: a Java object registered as jsBridge
 * receives invokeAction calls and forwards the data to the element's SendClick. The script defines
 * invokeCSharpAction(data) as a wrapper around jsBridge.invokeAction. It is injected both when the
 * element attaches and after every finished page load, because each newly loaded page starts
 * without it.
 */
using Android.Webkit;
using QuataNo.Droid.Renderer;
using QuataNo.Views;
using Java.Interop;
using System;
using Xamarin.Forms.Platform.Android;


namespace QuataNo.Droid.Renderer
{
    [Obsolete]
    public class HybridWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Page code that calls invokeCSharpAction("x") delivers the string "x" to InvokeAction
        /// unchanged.
        /// </summary>
        const string JavaScriptFunction = "function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

        public HybridWebView webView;

        protected override FormsWebViewClient GetWebViewClient()
        {
            return new JavascriptWebViewClient(this, JavaScriptFunction);
        }

        private class JavascriptWebViewClient : FormsWebViewClient
        {
            readonly string javascript;

            public JavascriptWebViewClient(HybridWebViewRenderer renderer, string javascript) : base(renderer)
            {
                this.javascript = javascript;
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                base.OnPageFinished(view, url);
                view.EvaluateJavascript(javascript, null);
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            void InjectJS(string script)
            {
                if (Control != null)
                {
                    Control.LoadUrl(string.Format("javascript: {0}", script));
                }
            }

            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                // Removing the interface from a detached element stops its pages from calling into
                // this renderer.
                Control.RemoveJavascriptInterface("jsBridge");
            }

            if (e.NewElement != null)
            {
                webView = e.NewElement as HybridWebView;

                Control.AddJavascriptInterface(new JSBridge(this), "jsBridge");
                InjectJS(JavaScriptFunction);
            }
        }
    }

    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so the bridge, which the WebView keeps, does not keep the renderer alive.
        /// </summary>
        [Obsolete]
        readonly WeakReference<HybridWebViewRenderer> hybridWebViewRenderer;

        [Obsolete]
        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        /// <summary>
        /// JavascriptInterface and Export("invokeAction") expose this method to page script as
        /// jsBridge.invokeAction. Android calls it on a WebView background thread, not the UI
        /// thread.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        [Obsolete]
        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;

            // If the renderer has already been collected, the call is dropped silently.
            if (hybridWebViewRenderer != null && hybridWebViewRenderer.TryGetTarget(out hybridRenderer))
            {
                hybridRenderer.webView.SendClick(data);
            }
        }
    }
}
