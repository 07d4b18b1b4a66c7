using System.Data;
using System;

namespace QuataNo.Models.BidOpenModel
{
    /// <summary>
    /// 评标流程标控对象
    /// </summary>
    public class CBViewManageAPIDTO
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 未知代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 投标项目名称
        /// </summary>
        public string bidName { get; set; }

        /// <summary>
        /// 标控ID
        /// </summary>
        public Guid? keyguid { get; set; }

        /// <summary>
        /// 标控类型 5029 商务标 5030 资审 5031 技术标
        /// </summary>
        public int zbFileClassID { get; set; }

        /// <summary>
        /// 投标GUID
        /// </summary>
        public Guid? bidGuid { get; set; }

        /// <summary>
        /// The bid table arrives as a DataTable. Columnshow, KZJ and XS are kept as sent.
        /// </summary>
        public DataTable BidTable { get; set; }

        public string Columnshow { get; set; }
        public decimal KZJ { get; set; }
        public double XS { get; set; }
    }
}
