/*
 * Data shapes for the message API: MessageInput is one sent or listed message, and
 * MessageInputPage is the paged query that selects messages by project, type and page.
 */
namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// 发送的消息；消息列表的一项
    /// </summary>
    public class MessageInput
    {
        public string UserGuid { get; set; }

        public string Text { get; set; }

        public string MessageTitle { get; set; }

        public int MessageType { get; set; }

        public string Pguid { get; set; }

        public string Name { get; set; }

        public string RoleName { get; set; }

        public string AddTime { get; set; }
    }

    /// <summary>
    /// 消息分页查询
    /// </summary>
    public class MessageInputPage
    {
        public string UserGuid { get; set; }

        public string Pguid { get; set; }

        public int MessageType { get; set; }

        /// <summary>
        /// MessageInfoRepository requests page 1 with size 1000 to load a whole chat history in one
        /// call.
        /// </summary>
        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }
}
