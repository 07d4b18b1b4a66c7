/*
 * Carries status data for a stored file with no logic; times appear both as nullable DateTime and
 * as separate strings.
 */
using System;

namespace QuataNo.Models.BidOpenModel
{
    public class h_TbFileStatusDTO
    {
        public int ID { get; set; }
        public Guid PGuid { get; set; }
        public Nullable<Guid> UserGuid { get; set; }
        public Nullable<int> DogID { get; set; }
        public Nullable<int> UploadID { get; set; }
        public string FilePath { get; set; }
        /// <summary>
        /// These byte fields hold 0 to 255 or null, and their meanings are not defined in this
        /// class.
        /// </summary>
        public Nullable<byte> FileRate { get; set; }
        public Nullable<byte> FileStatus { get; set; }
        public Nullable<byte> FileKind { get; set; }
        public Nullable<byte> Status { get; set; }
        public Nullable<System.DateTime> IsrtTime { get; set; }
        /// <summary>
        /// IsrtTimeStr and UpdateTimeStr are set independently of IsrtTime and UpdateTime, so each
        /// pair can disagree.
        /// </summary>
        public string IsrtTimeStr { get; set; }
        public string UpdateTimeStr { get; set; }
        public Nullable<System.DateTime> UpdateTime { get; set; }
        public string StrFileStatus { get; set; }

        public Nullable<System.DateTime> UploadTime { get; set; }
  
    }
}
