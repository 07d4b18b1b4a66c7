/*
 * Drives a two-level chat shown in a Syncfusion tree view: each Conversation is a top-level node,
 * and its Replies list supplies the child nodes. The constructor seeds sample threads and icons
 * and wires four commands. NewConversationCommand takes no parameter and reads
 * ConversationMessage; the other three take the tapped TreeViewNode. ReplyEditCommand first clears
 * every edit state so only one item is edited, then NewReplyCommand appends a Reply to the owning
 * Conversation. Subscribers are told of each step through ConversationAdded, ReplyTapped and
 * ReplyAdded.
 */
using QuataNo.Models.DataModel;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Syncfusion.TreeView.Engine;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public class ChatInfo : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private ObservableCollection<Conversation> conversations;

        /// <summary>
        /// Starts empty and is reset to null after every send attempt; both count as no message,
        /// because sending tests it with IsNullOrWhiteSpace.
        /// </summary>
        private string conversationMessage = "";

        private string sendIcon;

        private string replyIcon;

        #endregion Fields

        #region Constructors

        public ChatInfo()
        {
            Initialize();
        }

        #endregion Constructors

        #region Properties

        public ObservableCollection<Conversation> Conversations
        {
            get { return conversations; }
            // Replacing the list notifies bindings, while adds to the current list rely on
            // ObservableCollection's own change events.
            set { conversations = value; RaisedOnPropertyChanged("Conversations"); }
        }

        public string ReplyIcon
        {
            get { return replyIcon; }
            set
            {
                replyIcon = value;
                RaisedOnPropertyChanged("ReplyIcon");
            }
        }

        public string SendIcon
        {
            get { return sendIcon; }
            set
            {
                sendIcon = value;
                RaisedOnPropertyChanged("SendIcon");
            }
        }

        public string ConversationMessage
        {
            get { return conversationMessage; }
            set { conversationMessage = value; RaisedOnPropertyChanged("ConversationMessage"); }
        }
        /// <summary>
        /// Unlike the other properties this raises no change notification, so bindings only see the
        /// value that Initialize sets.
        /// </summary>
        public string UserIcon { get; set; }
        #endregion Properties

        #region ICommand Properties
        public ICommand NewConversationCommand { get; private set; }
        public ICommand NewReplyCommand { get; private set; }
        public ICommand ReplyEditCommand { get; private set; }
        public ICommand ExpandActionCommand { get; private set; }
        #endregion

        #region Event Handler

        /// <summary>
        /// Raised after a new top-level Conversation is added; ChatMessageItem is left null in that
        /// case.
        /// </summary>
        public event EventHandler<ChatEventArgs> ConversationAdded;
        protected virtual void OnConversationAdded(ChatEventArgs e)
        {
            this.ConversationAdded?.Invoke(this, e);
        }

        public event EventHandler<ReplyEditEventArgs> ReplyTapped;
        protected virtual void OnReplyTapped(ReplyEditEventArgs e)
        {
            this.ReplyTapped?.Invoke(this, e);
        }

        /// <summary>
        /// Raised after a reply is appended; ChatMessageItem is the item the reply was typed on,
        /// which may be a Reply whose parent is Conversation.
        /// </summary>
        public event EventHandler<ChatEventArgs> ReplyAdded;
        protected virtual void OnReplyAdded(ChatEventArgs e)
        {
            ReplyAdded?.Invoke(this, e);
        }
        #endregion


        #region Event Handling Methods
        /// <summary>
        /// Conversations must be set before any command runs, because ResetEditMode iterates it and
        /// OnConversationAdding adds to it.
        /// </summary>
        private void Initialize()
        {
            this.Conversations = this.GenerateConversations();
            this.SendIcon = "\ue745";
            this.UserIcon = "User.png";
            this.ReplyIcon = "\ue710";
            this.NewConversationCommand = new Command(this.OnConversationAdding);
            this.ReplyEditCommand = new Command(OnInitializeReply);
            this.ExpandActionCommand = new Command(OnExpandAction);
            this.NewReplyCommand = new Command(OnReplyConversation);
        }
        /// <summary>
        /// Expects a TreeViewNode whose Content implements IChatMessageInfo; any other parameter
        /// throws on the cast or on the null node. A reply typed on a Reply node is filed under its
        /// parent Conversation, so the thread stays two levels deep.
        /// </summary>
        private void OnReplyConversation(object sender)
        {
            TreeViewNode treeViewNode = sender as TreeViewNode;
            IChatMessageInfo chatItem = (IChatMessageInfo)treeViewNode.Content;

            Conversation conversation = null;
            if (chatItem is Conversation)
                conversation = chatItem as Conversation;
            else if (chatItem is Reply)
                conversation = (Conversation)treeViewNode.ParentNode.Content;

            // A blank or whitespace draft adds nothing, but the draft is still cleared below.
            if (conversation != null && !string.IsNullOrWhiteSpace(chatItem.ReplyMessage))
            {
                var replies = conversation.Replies;
                // Inserting at Count appends, so the new reply shows last in its thread.
                replies.Insert(replies.Count, new Reply { Message = chatItem.ReplyMessage, Date = DateTime.Now, Name = "Me", ProfileIcon = "User.png", TextColor = Color.FromHex("#f23518") });
                conversation.Replies = replies;
                chatItem.IsInEditMode = false;
                // Only a reply made on the conversation itself sets IsNeedExpand; a reply typed on
                // a child Reply leaves that flag as it is.
                if (chatItem is Conversation)
                    conversation.IsNeedExpand = true;

                OnReplyAdded(new ChatEventArgs { ChatMessageItem = chatItem, Conversation = conversation });
            }

            // Runs whether or not a reply was added, so a blank send also ends with an empty
            // draft.
            chatItem.ReplyMessage = null;
        }

        /// <summary>
        /// Flips the node's expanded state; the parameter must be a TreeViewNode.
        /// </summary>
        private void OnExpandAction(object sender)
        {
            (sender as TreeViewNode).IsExpanded = !(sender as TreeViewNode).IsExpanded;
        }

        /// <summary>
        /// Clears edit mode and drafts on every conversation. For replies it stops at the first one
        /// found editing in each conversation, which is enough while items enter edit mode only
        /// through OnInitializeReply.
        /// </summary>
        private void ResetEditMode()
        {
            foreach (Conversation item in Conversations)
            {
                if (item.IsInEditMode)
                {
                    item.IsInEditMode = false;
                    item.ReplyMessage = null;
                }

                foreach (Reply reply in item.Replies)
                {
                    if (reply.IsInEditMode)
                    {
                        reply.IsInEditMode = false;
                        reply.ReplyMessage = null;
                        break;
                    }

                }
            }
        }
        private void OnInitializeReply(object sender)
        {
            var chatItem = (sender as TreeViewNode).Content;
            // The reset runs first, so the newly tapped item is the only one left editing.
            ResetEditMode();
            if (chatItem is Conversation conversation)
            {
                conversation.IsInEditMode = true;
                // IsNeedExpand is cleared when editing starts on a conversation, and
                // OnReplyConversation sets it again once a reply to it is added.
                conversation.IsNeedExpand = false;
            }
            else if (chatItem is Reply reply)
                reply.IsInEditMode = true;

            OnReplyTapped(new ReplyEditEventArgs { Content = chatItem });
        }
        #endregion

        #region INotifyPropertyChanged

       

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
       
        /// <summary>
        /// Raises PropertyChanged for the given name, and does nothing while there are no
        /// subscribers.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(_PropertyName));
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads the view model's own ConversationMessage; a blank message adds nothing, and the
        /// message is cleared either way.
        /// </summary>
        private void OnConversationAdding()
        {
            var param = this;
            if (!string.IsNullOrWhiteSpace(param.ConversationMessage))
            {
                var conversation = new Conversation { Message = param.ConversationMessage, Date = DateTime.Now, Name = "Me", ProfileIcon = "User.png", TextColor = Color.FromHex("#f23518") };
                param.Conversations.Add(conversation);
                OnConversationAdded(new ChatEventArgs { Conversation = conversation });
            }
            param.ConversationMessage = null;
        }

        /// <summary>
        /// Builds three sample threads: the first two with three replies each and the third with
        /// five. Conversations are dated four days before now and replies three days before now,
        /// and all three have IsNeedExpand set.
        /// </summary>
        internal ObservableCollection<Conversation> GenerateConversations()
        {
            var conversation1 = new Conversation { Name = "李明", Message = "请问本期累计是上期加本期的合计吗？", Date = DateTime.Now.AddDays(-4), ProfileIcon = "People_Circle8.png", IsNeedExpand = true };
            conversation1.Replies.Add(new Reply { Name = "赵华", Message = "您好，本期累计是上汽数量加本期数量的合计，累计金额是上期金额加本期金额的合计", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle6.png" });
            conversation1.Replies.Add(new Reply { Name = "李明", Message = "好的，谢谢", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle8.png" });
            conversation1.Replies.Add(new Reply { Name = "孙涛", Message = "五七二五撒地", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle9.png" });

            var conversation2 = new Conversation { Name = "李明", Message = "请问本期累计是上期加本期的合计吗？", Date = DateTime.Now.AddDays(-4), ProfileIcon = "People_Circle8.png", IsNeedExpand = true };
            conversation2.Replies.Add(new Reply { Name = "赵华", Message = "您好，本期累计是上汽数量加本期数量的合计，累计金额是上期金额加本期金额的合计", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle6.png" });
            conversation2.Replies.Add(new Reply { Name = "李明", Message = "好的，谢谢", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle8.png" });
            conversation2.Replies.Add(new Reply { Name = "孙涛", Message = "五七二五撒地", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle9.png" });


            var conversation3= new Conversation { Name = "李明", Message = "请问本期累计是上期加本期的合计吗？", Date = DateTime.Now.AddDays(-4), ProfileIcon = "People_Circle8.png", IsNeedExpand = true };
            conversation3.Replies.Add(new Reply { Name = "赵华", Message = "您好，本期累计是上汽数量加本期数量的合计，累计金额是上期金额加本期金额的合计", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle6.png" });
            conversation3.Replies.Add(new Reply { Name = "李明", Message = "好的，谢谢", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle8.png" });
            conversation3.Replies.Add(new Reply { Name = "孙涛", Message = "五七二五撒地", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle9.png" });
            conversation3.Replies.Add(new Reply { Name = "李明", Message = "好的，谢谢", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle8.png" });
            conversation3.Replies.Add(new Reply { Name = "孙涛", Message = "宣布v层层选拔v从v本地人特", Date = DateTime.Now.AddDays(-3), ProfileIcon = "People_Circle9.png" });

            return new ObservableCollection<Conversation>() { conversation1, conversation2,conversation3};
        }

        #endregion
    }

    public class ReplyEditEventArgs : EventArgs
    {
        #region Properties

        /// <summary>
        /// The tapped node's Content, which is a Conversation or a Reply when a chat item was
        /// tapped.
        /// </summary>
        public object Content { get; set; }

        #endregion
    }

    public class ChatEventArgs : EventArgs
    {
        #region Properties

        public object ChatMessageItem { get; set; }
        public Conversation Conversation { get; set; }

        #endregion
    }
}
