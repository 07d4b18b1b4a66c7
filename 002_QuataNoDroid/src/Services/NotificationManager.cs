/*
 * Android local-notification service registered with DependencyService. SendNotification
 * initialises on first use, waits until any future notifyTime, then logs the title and message. It
 * then passes the values to ReceiveNotification, which wraps them in NotificationEventArgs and
 * raises NotificationReceived in-process with a null sender.
 */
using System;
using System.Threading.Tasks;
using QuataNo.InterFace;
using Xamarin.Forms;

[assembly: Dependency(typeof(QuataNo.Droid.Services.AndroidNotificationManager))]
namespace QuataNo.Droid.Services
{
    /// <summary>
    /// 本地通知：到达时（notifyTime 为空即刻）记入日志并触发 NotificationReceived
    /// </summary>
    public class AndroidNotificationManager : INotificationManager
    {
        const string channelId = "default";
        bool channelInitialized = false;

        public event EventHandler NotificationReceived;

        public void Initialize()
        {
            Android.Util.Log.Debug("Notification", "channel " + channelId + " created");
            channelInitialized = true;
        }

        public async void SendNotification(string title, string message, string data, DateTime? notifyTime = null)
        {
            if (!channelInitialized)
            {
                Initialize();
            }
            // A notifyTime that is null or not in the future is handled at once. A time 5 s ahead
            // waits about 5 s in Task.Delay, and the caller is not blocked because the method
            // returns at the first await.
            if (notifyTime != null && notifyTime.Value > DateTime.Now)
            {
                await Task.Delay(notifyTime.Value - DateTime.Now);
            }
            Android.Util.Log.Debug("Notification", title + ": " + message);
            ReceiveNotification(title, message, data);
        }

        public void ReceiveNotification(string title, string message, string data)
        {
            NotificationReceived?.Invoke(null, new NotificationEventArgs { Title = title, Message = message, Data = data });
        }
    }
}
