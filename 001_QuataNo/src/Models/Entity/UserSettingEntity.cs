/*
 * Stores per-user app settings in the SQLite table UserSetting. Vibration, sound and fingerprint
 * options default to on for new instances.
 */
using SQLite;

namespace QuataNo.Models.Entity
{
    [Table("UserSetting")]
    public class UserSettingEntity:BaseEntity
    {
        public int Id { get; set; }
        public string AppUserKey { get; set; }

        public string GGZYUrl { get; set; }

        public bool HasVibrate { get; set; } = true;

        public bool HasSound { get; set; } = true;

        public bool HasFingerprint { get; set; } = true;

    }
}
