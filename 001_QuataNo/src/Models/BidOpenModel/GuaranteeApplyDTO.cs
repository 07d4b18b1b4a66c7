namespace QuataNo.Models.BidOpenModel
{
	/// <summary>
	/// Fields sent to the guarantee application for one registered bidder.
	/// </summary>
	public class GuaranteeApplyDTO
	{
		/// <summary>
		/// 担保申请url
		/// </summary>
		public string ApplyUrl { get; set; }

		public string ProjectBidId { get; set; }

		/// <summary>
		/// 招标组织机构code
		/// </summary>
		public string Corp_Zb { get; set; }

		/// <summary>
		/// 报名机构code
		/// </summary>
		public string CorpCode_js { get; set; }

		/// <summary>
		/// 报名机构名称
		/// </summary>
		public string CorpName { get; set; }

		/// <summary>
		/// 报名机构社会代码
		/// </summary>
		public string SocialCreditCode { get; set; }

		public string Name { get; set; }

		public string Phone { get; set; }
	}
}
