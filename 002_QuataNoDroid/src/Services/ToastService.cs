/*
 * Shows Android toasts for the shared IToast interface using the application context, so no
 * activity is needed. The two methods differ only in how long the toast stays on screen.
 */
using Android.Widget;
using QuataNo.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuataNo.Droid.Services.ToastService))]
namespace QuataNo.Droid.Services
{
    public class ToastService : IToast
    {
        public void LongAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
        }

        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
        }
    }
}
