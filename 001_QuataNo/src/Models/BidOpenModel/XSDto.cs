namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// 系数抽取信息
    /// </summary>
    public class XSDto
    {
        public string BidName { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// 候选系数，以 ";" 分隔
        /// </summary>
        public string Value { get; set; }

        public double Result { get; set; }
    }
}
