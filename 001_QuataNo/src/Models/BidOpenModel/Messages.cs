namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// WebSocket 推送的消息
    /// </summary>
    public class Messages
    {
        /// <summary>
        /// 2 开标, 5 新消息, 其余见 MessageType
        /// </summary>
        public int MessageType { get; set; }

        public string Text { get; set; }

        public string MessageText { get; set; }

        public string MessageTitle { get; set; }

        public string Bguid { get; set; }

        public string PGuid { get; set; }

        public string UserGuid { get; set; }
    }
}
