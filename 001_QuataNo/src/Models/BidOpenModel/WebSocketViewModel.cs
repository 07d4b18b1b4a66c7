/*
 * Keeps one WebSocket connection open for push messages and passes each complete text message to
 * callbacks. The first constructor serves notifications: messages are parsed as Messages and
 * handed to two handlers on the main thread. The second serves a project chat: messages become
 * Message objects, which go with the shared collection to the receive callback, and
 * SendMessageAsync reports sent text through the send callback. Both constructors start the
 * receive loop immediately.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using QuataNo.CommonUtils;
using QuataNo.ViewModels;
using Xamarin.Forms;
using static QuataNo.Views.NewTradeInfoPage;

namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// 消息推送 WebSocket：ws://{WEBSOCKETURL}/ws?id=用户&amp;key=项目；断开后每5秒重连
    /// </summary>
    public class WebSocketViewModel
    {
        private readonly Uri _uri;
        private ClientWebSocket _socket;
        private readonly NavigateEventHandler _receiveHandler;
        private readonly NavigateEventHandler _navigateHandler;
        private readonly BidOpenChatViewModel.ReceiveCallBackEventHandler _chatReceive;
        private readonly BidOpenChatViewModel.SendCallBackEventHandler _chatSend;
        private readonly ObservableCollection<MessageInfo> _messageInfo;

        /// <summary>
        /// 收到的 Messages 交给传入的处理方法（主线程）
        /// </summary>
        public WebSocketViewModel(string userGuid, NavigateEventHandler receiveHandler, NavigateEventHandler navigateHandler)
        {
            _uri = SocketUri(userGuid, "");
            _receiveHandler = receiveHandler;
            _navigateHandler = navigateHandler;
            Run();
        }

        /// <summary>
        /// 交流区：id 为用户，key 为项目 KeyGuid；收到的消息交给 receive，发出的消息再交给 send
        /// </summary>
        public WebSocketViewModel(BidOpenChatViewModel.ReceiveCallBackEventHandler receive, BidOpenChatViewModel.SendCallBackEventHandler send, string id, string key, ObservableCollection<MessageInfo> messageInfo = null, object listView = null)
        {
            _uri = SocketUri(id, key);
            _chatReceive = receive;
            _chatSend = send;
            _messageInfo = messageInfo;
            Run();
        }

        private static Uri SocketUri(string id, string key)
        {
            // Both values are URL-escaped and null becomes empty, so the notification socket
            // connects with an empty key.
            return new Uri($"ws://{ConstValue.WEBSOCKETURL}/ws?id={Uri.EscapeDataString(id ?? "")}&key={Uri.EscapeDataString(key ?? "")}");
        }

        /// <summary>
        /// 发送文本消息
        /// </summary>
        public async Task SendMessageAsync(string text)
        {
            var socket = _socket;
            // Text sent while the socket is missing or not open is dropped without the send
            // callback. Copying _socket into a local keeps the check and the send on one instance,
            // even if Run swaps sockets in between.
            if (socket == null || socket.State != WebSocketState.Open)
            {
                return;
            }
            await socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(text)), WebSocketMessageType.Text, true, CancellationToken.None);
            _chatSend?.Invoke(text);
        }

        private async void Run()
        {
            var buffer = new byte[4096];
            // The loop has no exit. A close frame, a failed connect or any exception ends the
            // current socket; after it is disposed and a 5-second wait, a new one connects.
            while (true)
            {
                try
                {
                    _socket = new ClientWebSocket();
                    await _socket.ConnectAsync(_uri, CancellationToken.None);
                    using (var frame = new MemoryStream())
                    {
                        while (_socket.State == WebSocketState.Open)
                        {
                            var result = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                            if (result.MessageType == WebSocketMessageType.Close)
                            {
                                break;
                            }
                            // A message may arrive in several frames: chunks from the 4096-byte
                            // buffer pile up until EndOfMessage. The stream is then emptied, so
                            // the next message doesn't append to this one.
                            frame.Write(buffer, 0, result.Count);
                            if (result.EndOfMessage)
                            {
                                Received(Encoding.UTF8.GetString(frame.ToArray()));
                                frame.SetLength(0);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                _socket.Dispose();
                await Task.Delay(5000);
            }
        }

        private void Received(string text)
        {
            try
            {
                if (_chatReceive != null)
                {
                    // Text that starts with "{" after leading whitespace is parsed as a Message;
                    // anything else becomes a Message with that text and the current time. A
                    // missing UserEntity is filled in, so callbacks can read RoleName without a
                    // null check.
                    var msg = text.TrimStart().StartsWith("{") ? JsonConvert.DeserializeObject<Message>(text) : new Message { Text = text, MessagDateTime = DateTime.Now };
                    msg.UserEntity = msg.UserEntity ?? new MessageUserEntity();
                    // Runs directly on the receive loop; an exception thrown here other than
                    // JsonException reaches Run's catch and forces a reconnect.
                    _chatReceive(msg, _messageInfo);
                    return;
                }
                // Malformed JSON in either mode is caught below and the message is dropped, while
                // the connection stays open.
                var messages = JsonConvert.DeserializeObject<Messages>(text);
                Device.BeginInvokeOnMainThread(() =>
                {
                    _receiveHandler?.Invoke(messages);
                    _navigateHandler?.Invoke(messages);
                });
            }
            catch (JsonException)
            {
            }
        }
    }
}
