/*
 * Records an app install by its UUID and whether it is uninstalled.
 */
namespace QuataNo.Models.Entity
{
    public class AppEntity : BaseEntity
    {
        public string AppUUID { get; set; }

        public bool IsUninstall { get; set; }
    }
}
