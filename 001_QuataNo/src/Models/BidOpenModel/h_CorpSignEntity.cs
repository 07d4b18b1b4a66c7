/*
 * Flat record with no behavior whose value-type fields are all nullable, so an instance can carry
 * only the fields a caller sets and leave the rest null.
 */
using System;

namespace QuataNo.Models.BidOpenModel
{
    public class h_CorpSignEntity
    {
        /// <summary>
        /// ID is nullable here, unlike the non-nullable ids in the other DTOs, so a record can
        /// exist with no id.
        /// </summary>
        public Nullable<int> ID { get; set; }

        public Nullable<Guid> PGuid { get; set; }

        public Nullable<Guid> UserGuid { get; set; }

        public Nullable<int> DogID { get; set; }

        public Nullable<int> EmpID { get; set; }

        public string CorpName { get; set; }

        public string OrgCode { get; set; }

        public string Message { get; set; }

        public string SignMsg { get; set; }

        public Nullable<DateTime> SignTime { get; set; }

        public string Remark { get; set; }

        public Nullable<DateTime> CreateTime { get; set; }

        public Nullable<DateTime> UpdateTime { get; set; }

        /// <summary>
        /// IsDel is a nullable bool, so readers must handle null separately from false.
        /// </summary>
        public Nullable<bool> IsDel { get; set; }

        public Nullable<int> Index { get; set; }

        public Nullable<int> ClassID { get; set; }

        public string TBRname { get; set; }

        public string TBRphoto { get; set; }

        public string keyInfo { get; set; }

        public string keyInfo2 { get; set; }

        public string SignPZ { get; set; }

        public Nullable<int> Pid { get; set; }

        /// <summary>
        /// BidGuids is one string rather than a collection, and this class does no splitting or
        /// parsing of it.
        /// </summary>
        public string BidGuids { get; set; }
    }
}
