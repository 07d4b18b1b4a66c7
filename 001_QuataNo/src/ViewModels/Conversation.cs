/*
 * Reply holds one chat comment and raises PropertyChanged for its edit state and draft reply text.
 * Conversation extends it as a root comment with a collection of replies and an expand flag. Only
 * properties with backing fields notify; Name, Message, Date, ProfileIcon and TextColor are plain
 * auto-properties, so changes after binding don't reach the view.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using QuataNo.Models.DataModel;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    /// <summary>
    /// 评论（树的根节点），Replies 为其回复
    /// </summary>
    public class Conversation : Reply
    {
        private bool isNeedExpand;
        /// <summary>
        /// Starts as an empty collection, so Replies isn't null unless the setter is given null.
        /// </summary>
        private ObservableCollection<Reply> replies = new ObservableCollection<Reply>();

        public bool IsNeedExpand
        {
            get { return isNeedExpand; }
            set { isNeedExpand = value; OnPropertyChanged(nameof(IsNeedExpand)); }
        }

        public ObservableCollection<Reply> Replies
        {
            get { return replies; }
            set { replies = value; OnPropertyChanged(nameof(Replies)); }
        }
    }

    /// <summary>
    /// 回复
    /// </summary>
    public class Reply : IChatMessageInfo, INotifyPropertyChanged
    {
        private bool isInEditMode;
        private string replyMessage;

        public string Name { get; set; }

        public string Message { get; set; }

        public DateTime Date { get; set; }

        public string ProfileIcon { get; set; }

        public Color TextColor { get; set; }

        public bool IsInEditMode
        {
            get { return isInEditMode; }
            set { isInEditMode = value; OnPropertyChanged(nameof(IsInEditMode)); }
        }

        public string ReplyMessage
        {
            get { return replyMessage; }
            set { replyMessage = value; OnPropertyChanged(nameof(ReplyMessage)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected so that Conversation's setters can raise the event for their own properties;
        /// every setter raises it even when the value is unchanged.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
