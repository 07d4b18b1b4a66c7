/*
 * Event payload for a received notification; NotificationService parses Data as JSON.
 */
using System;

namespace QuataNo
{
    public class NotificationEventArgs : EventArgs
    {
        public string Title { set; get; }
        public string Message { set; get; }

        public string Data { set; get; }
    }

}
