namespace QuataNo.Models.ApiEntity
{
    /// <summary>
    /// 保函平台标段
    /// </summary>
    public class BHPTProjectBidEntity
    {
        public string ProjectBidId { get; set; }

        public string ProjectBidName { get; set; }

        /// <summary>
        /// 保证金金额
        /// </summary>
        public decimal MarginAmount { get; set; }

        /// <summary>
        /// 保证金截止时间
        /// </summary>
        public string BzjEndDate { get; set; }
    }
}
