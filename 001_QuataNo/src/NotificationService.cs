/*
 * Sends a local notification through the platform INotificationManager and reacts to received
 * ones. Received data is parsed as JSON into Messages. A title containing "评标公告" goes to the
 * caller's navigate callback. Every received message is shown as a long toast.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Services;
using static QuataNo.Views.NewTradeInfoPage;
using Newtonsoft.Json;
using System;
using QuataNo.InterFace;
using Xamarin.Forms;

namespace QuataNo
{
    public  class NotificationService
    {
        /// <summary>
        /// Static, so each send can detach the previous call's handler before attaching its own;
        /// otherwise handlers would pile up and one notification would fire several.
        /// </summary>
        private static EventHandler receivedHandler;
        public static void SendNotification(string title, string message, string data,NavigateEventHandler navigateEventHandler=null)
        {
            try
            {
                    INotificationManager notificationManager = DependencyService.Get<INotificationManager>();
                    // The handler parses the data of the received notification, not the data of
                    // this call: one handler stays attached for every notification sent so far.
                    notificationManager.NotificationReceived -= receivedHandler;
                    receivedHandler = (sender, eventArgs) =>
                    {
                        Messages messages = JsonConvert.DeserializeObject<Messages>(((NotificationEventArgs)eventArgs).Data);
                        var notificationEventArgs = (NotificationEventArgs)eventArgs;
                        if (messages.MessageTitle.Contains("评标公告"))
                        {
                            // The callback is the one captured by the latest SendNotification
                            // call; if it was null, nothing navigates.
                            navigateEventHandler?.Invoke(messages);
                        }
                        ShowNotification(notificationEventArgs);
                        return;
                    };
                    notificationManager.NotificationReceived += receivedHandler;
                    notificationManager.SendNotification(title, message, data);
            }
            catch (Exception)
            {

            }

        }
        static void ShowNotification(NotificationEventArgs ne)
        {
            // Posts the toast to the UI thread, whichever thread raised the event.
            Device.BeginInvokeOnMainThread(() =>
            {
                DependencyService.Get<IToast>().LongAlert(ne.Message);
            });


        }
    }
}
