/*
 * Notification contract: set up via Initialize, send with an optional notify time, and report
 * received notifications through NotificationReceived.
 */
using System;

namespace QuataNo.InterFace
{
    public interface INotificationManager
    {
        event EventHandler NotificationReceived;
        void Initialize();
        void SendNotification(string title, string message,string data,DateTime? notifyTime = null);
        void ReceiveNotification(string title, string message, string data);
    }
}
