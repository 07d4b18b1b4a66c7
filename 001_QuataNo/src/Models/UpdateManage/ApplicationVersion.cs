/*
 * Describes one app release record for update management: a display version string, an integer
 * VersionCode, download location, release time and an integer NeedUpdate value.
 */
using System;

namespace QuataNo.Models.UpdateManage
{
    public class ApplicationVersion
    {
        public int VersionId { get; set; }
        public string VersionNumber { get; set; }
        public int VersionCode { get; set; }
        public string ApplicationType { get; set; } 
        public string VersionInfo { get; set; }
        public string DowloadUrl { get; set; }
        public DateTime AddTime { get; set; }
        public int NeedUpdate { get; set; }

    }
}
