/*
 * Extends the Xamarin.Forms web view with an event that SendClick raises for subscribers.
 */
using System;
using Xamarin.Forms;

namespace QuataNo.Views
{
    public class HybridWebView : WebView
    {
        public event EventHandler<EventArgs> CallFunc;

        public void SendClick(string data)
        {
            // Handlers receive empty EventArgs; the data string is not passed along.
            this.CallFunc?.Invoke(this, new EventArgs());
        }
    }
}
