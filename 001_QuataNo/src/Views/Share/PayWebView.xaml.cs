/*
 * Declares a Xamarin.Forms WebView subclass whose empty constructor adds no behavior.
 */
using System.Security.Cryptography.X509Certificates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.Share
{
    public class PayWebView : WebView
    {
        public PayWebView()
        {
        }
    }
}
