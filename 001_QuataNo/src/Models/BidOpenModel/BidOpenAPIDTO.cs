/*
 * Carries one bid-opening record from an API: project, timing, signing, file and flow fields, plus
 * the display fields Title and IsBidOpen. Every member is a plain settable property except
 * SignStatus, which is worked out from IsSign on each read.
 */
using System;

namespace QuataNo.Models.BidOpenModel
{
    public class BidOpenAPIDTO
    {
        public int id { get; set; }
        public string ProjectName { get; set; }
        public Guid? KeyGuid { get; set; }
        /// <summary>
        /// DatePBStart is not nullable, unlike EndTime and the other times, so an unset value reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime DatePBStart { get; set; }

        public DateTime? EndTime { get; set; }

        public string Corp_DL { get; set; }
        public DateTime? UploadTime { get; set; }
        public string FileStatus { get; set; }
        public string ZGSCStatus { get; set; }
        public bool? IsSign { get; set; }
        public int? SignId { get; set; }

        public DateTime? SignTime { get; set; }
        public int? FlowStatus { get; set; }
        public int? FlowID { get; set; }
        public int? FileId { get; set; }
        public string KeyInfo1 { get; set; }
        public string KeyInfo2 { get; set; }
        public string SignPZ { get; set; }
        public string ClassId { get; set; }
        /// <summary>
        /// Reports not signed in when IsSign has no value.
        /// </summary>
        public string SignStatus { get { if (IsSign == true) { return "已签到"; } else { return "未签到"; } } }
        /// <summary>
        /// EncType and EncType2 are not nullable, so they read 0 when never set.
        /// </summary>
        public int EncType { get; set; }
        public int EncType2 { get; set; }

        /// <summary>
        /// app端显示抬头
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 是否有权限开标 0 无权限 1 有权限
        /// </summary>
        public bool IsBidOpen { get; set; }
    }
}
