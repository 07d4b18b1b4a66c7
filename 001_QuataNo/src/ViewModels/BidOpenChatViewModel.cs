/*
 * Drives one project's chat list. The item constructor stores the trade item and list view in
 * static fields, reloads the login user, builds the send command, loads history from a repository
 * keyed by the item's KeyGuid and creates a WebSocketViewModel handed the two static callbacks and
 * the same MessageInfo collection. Incoming messages from other users are appended on the main
 * thread as incoming rows with an avatar chosen by role. Outgoing text is checked against the
 * exchange area status, then sent and appended locally. Because _item, _listView and userEntity
 * are static, the most recently opened chat governs every callback.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Services;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.WebSockets;
using QuataNo.Models.HttpModel;
using ScrollToPosition = Syncfusion.ListView.XForms.ScrollToPosition;

namespace QuataNo.ViewModels
{
    public class BidOpenChatViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<MessageInfo> messageInfo;
        private string newText;
        private string sendIcon;
        /// <summary>
        /// Stays null when built with the parameterless constructor, in which case OnSendCommand
        /// only appends the row locally.
        /// </summary>
        public WebSocketViewModel websocket;
        /// <summary>
        /// One service instance shared by all chats for both sending and the exchange area status
        /// check.
        /// </summary>
        private static BidOpenService _service = new BidOpenService();
        /// <summary>
        /// Read again each time a chat is opened with an item, so it follows the current login; if
        /// the login list is empty this is null and every later UserGuid access throws.
        /// </summary>
        private static LoginEntity userEntity = new LoginService().GetList().FirstOrDefault();
        /// <summary>
        /// Set by the item constructor; ReceiveCallBackEvent scrolls this list, not the one passed
        /// as the command parameter to OnSendCommand.
        /// </summary>
        private static SfListView _listView;


        public static TradeInfoEntity _item { get; set; }
        public delegate void ReceiveCallBackEventHandler(Message msg, ObservableCollection<MessageInfo> _minfo);

        /// <summary>
        /// Work is posted to the main thread so the bound collection and list view are changed on
        /// the UI thread; messages whose UserId matches the logged-in user are skipped, because
        /// OnSendCommand has already added them as outgoing rows.
        /// </summary>
        public static void ReceiveCallBackEvent(Message msg, ObservableCollection<MessageInfo> _minfo)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (msg.UserId != userEntity.UserGuid)
                {
                    string type = "dl.png";
                    string role = msg.UserEntity.RoleName;
                    // Either of these two role names gets the gys.png avatar; every other role
                    // keeps dl.png.
                    if (role == "供应商" || role == "投标人")
                    {
                        type = "gys.png";
                    }
                    // The time text uses the default ToString of MessagDateTime, unlike the HH:mm
                    // format used for outgoing rows.
                    _minfo.Add(new MessageInfo
                    {
                        Text = msg.Text,
                        ProfileImage = type,
                        Username = msg.Name,
                        DateTime = msg.MessagDateTime.ToString(),
                        TemplateType = TemplateType.IncomingText,
                    });
                    //滚动到底部
                    (_listView.LayoutManager as LinearLayout).ScrollToRowIndex(_minfo.Count - 1, ScrollToPosition.MakeVisible, false);
                }
            });
        }

        public delegate void SendCallBackEventHandler(string msg);

        /// <summary>
        /// Handed to WebSocketViewModel as its send callback; posts the text through BidOpenService
        /// under the current user's guid, with the item's KeyGuid as Pguid and a fixed name and
        /// role.
        /// </summary>
        public static async void SendCallBackEvent(string msg)
        {
            await _service.SendUserMessage(new MessageInput()
            {
                UserGuid = userEntity.UserGuid,
                Text = msg,
                Pguid =_item.KeyGuid.ToString(),
                Name = "投标人",
                RoleName = "投标人"
            });
        }

        /// <summary>
        /// The setter raises no notification; both constructors assign the collection through
        /// GenerateSource before they return.
        /// </summary>
        public ObservableCollection<MessageInfo> MessageInfo
        {
            get
            {
                return this.messageInfo;
            }
            set
            {
                this.messageInfo = value;
            }
        }

        public string NewText
        {
            get
            {
                return this.newText;
            }
            set
            {
                this.newText = value;
                // Notifying here is what lets OnSendCommand clear the bound entry by setting
                // NewText to null.
                this.OnPropertyChanged("NewText");
            }
        }

        public string SendIcon
        {
            get
            {
                return this.sendIcon;
            }
            set
            {
                this.sendIcon = value;
            }
        }


        public Command<object> SendCommand { get; set; }
        public Command<object> LoadCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName = "")
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        }

        /// <summary>
        /// Creates no websocket and reads the static _item left by an earlier item constructor,
        /// which GenerateSource needs for its KeyGuid.
        /// </summary>
        public BidOpenChatViewModel()
        {
            InitializeSendCommand();
            GenerateSource();
          
        }
        /// <summary>
        /// Order matters: _item is set before GenerateSource reads its KeyGuid, and userEntity is
        /// reloaded before its UserGuid is passed to the socket along with MessageInfo.
        /// </summary>
        public BidOpenChatViewModel(TradeInfoEntity item, SfListView listView)
        {
            _item = item;
            _listView = listView;
            userEntity = new LoginService().GetList().FirstOrDefault();
            InitializeSendCommand();
            GenerateSource();
            websocket = new WebSocketViewModel(new ReceiveCallBackEventHandler(ReceiveCallBackEvent), new SendCallBackEventHandler(SendCallBackEvent), userEntity.UserGuid, _item.KeyGuid.ToString(), MessageInfo, null);
        }
        #region Method
        /// <summary>
        /// Marked async but awaits nothing, so it runs synchronously; it also creates LoadCommand
        /// and replaces MessageInfo with the repository's history for this item.
        /// </summary>
        public async void GenerateSource()
        {
            var repository = new MessageInfoRepository(_item.KeyGuid.ToString());
            LoadCommand = new Command<object>(OnLoaded);

            this.MessageInfo = repository.GenerateInfo();
        }
        void InitializeSendCommand()
        {
            SendIcon = "\uE745";
            this.SendCommand = new Command<object>(OnSendCommand);
            NewText = "";
        }
        /// <summary>
        /// The command parameter is expected to be the SfListView. The exchange area status is
        /// fetched on every press, before anything is sent.
        /// </summary>
        private void OnSendCommand(object obj)
        {
            //交流区未开启 无法发送消息
            var res = _service.GetProjectJLQStatus(_item.KeyGuid.ToString());
            // A null response or data equal to "0" means the area is closed: a toast is shown and
            // NewText is kept, so the user can retry later.
            if(res==null|| res.data.ToString() == "0")
            {
                DependencyService.Get<IToast>().LongAlert("交流区未开启无法进行交流");
                return;
            }
          
                //交流区已开启，可发送消息
                var listView = obj as SfListView;
                // Empty or whitespace-only text is neither sent nor shown, but NewText is still
                // cleared below.
                if (!string.IsNullOrWhiteSpace(NewText))
                {
                    if (websocket != null)
                    {
                        websocket.SendMessageAsync(NewText);
                    }
                    // Own messages are shown at once with an HH:mm time and no username or avatar;
                    // their echoes are dropped in ReceiveCallBackEvent by UserId.
                    this.MessageInfo.Add(new MessageInfo() { Text = NewText, TemplateType = TemplateType.OutGoingText, DateTime = string.Format("{0:HH:mm}", DateTime.Now) });
                    //滚动到底部
                    (listView.LayoutManager as LinearLayout).ScrollToRowIndex(this.MessageInfo.Count - 1, ScrollToPosition.MakeVisible, false);
                }

                // Null rather than an empty string; the notifying setter clears the bound entry.
                NewText = null;
                            
        }
        /// <summary>
        /// Expects the SfListView whose Parent is a ScrollView. It sizes the list to the scroll
        /// view's height, then queues a scroll to the end on the main thread: by a fixed offset of
        /// 2500 on macOS and by last row index elsewhere.
        /// </summary>
        private void OnLoaded(object obj)
        {
            var ListView = obj as SfListView;

            ScrollView scrollView = ListView.Parent as ScrollView;

            ListView.HeightRequest = scrollView.Height;

            if (Device.RuntimePlatform == "macOS")
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    ListView.ScrollTo(2500, false);
                });
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    (ListView.LayoutManager as LinearLayout).ScrollToRowIndex(this.MessageInfo.Count - 1, ScrollToPosition.MakeVisible, false);
                });
            }
        }
        #endregion

    }
}
