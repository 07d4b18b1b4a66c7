/*
 * Subclasses the Xamarin.Forms WebView, adding only a parameterless constructor that calls the
 * base one.
 */
using Xamarin.Forms;

namespace QuataNo.Views.Share
{
    public class XamWebView : WebView
    {
        public XamWebView() : base()
        {

        }
    }
}
