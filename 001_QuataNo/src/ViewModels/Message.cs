/*
 * A chat message as the WebSocket receive path builds it: text, sender name and id, a timestamp,
 * and a sender entity that carries RoleName.
 */
using System;

namespace QuataNo.ViewModels
{
    /// <summary>
    /// 交流区收到的一条消息
    /// </summary>
    public class Message
    {
        public string Text { get; set; }

        public string Name { get; set; }

        public string UserId { get; set; }

        public DateTime MessagDateTime { get; set; }

        public MessageUserEntity UserEntity { get; set; }
    }

    /// <summary>
    /// 发送人
    /// </summary>
    public class MessageUserEntity
    {
        public string RoleName { get; set; }
    }
}
