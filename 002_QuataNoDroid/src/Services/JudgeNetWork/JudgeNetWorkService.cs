/*
 * Answers connectivity questions for shared code through DependencyService. Each method queries
 * the ConnectivityManager obtained from MainActivity.ActivityContext.
 */
using Android.Net;
using System;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuataNo.Droid.Services.JudgeNetWork.JudgeNetWorkService))]
namespace QuataNo.Droid.Services.JudgeNetWork
{
    public class JudgeNetWorkService : QuataNo.Services.JudgeNetWork.IJudgeNetWorkService
    {
        public bool IsNetWorkConnected()
        {
            ConnectivityManager connectivityManager = ConnectivityManager.FromContext(MainActivity.ActivityContext);
            NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo;
            // ActiveNetworkInfo is null when there is no default network, for example in airplane
            // mode, and that yields false rather than an exception.
            return activeNetworkInfo != null && activeNetworkInfo.IsConnected;
        }

        [Obsolete]
        public bool IsWifiConnected()
        {
            ConnectivityManager connectivityManager = ConnectivityManager.FromContext(MainActivity.ActivityContext);
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);
            return networkInfo != null && networkInfo.IsConnected;
        }

        [Obsolete]
        public bool IsMobileConnected()
        {
            ConnectivityManager connectivityManager = ConnectivityManager.FromContext(MainActivity.ActivityContext);
            // GetNetworkInfo gives null for a network type the device lacks, so a device without a
            // mobile radio gets false instead of an exception.
            NetworkInfo networkInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Mobile);
            return networkInfo != null && networkInfo.IsConnected;
        }
    }
}
