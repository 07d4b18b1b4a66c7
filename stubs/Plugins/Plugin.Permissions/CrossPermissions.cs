// Stand-in for Plugin.Permissions (CrossPermissions): the phone's runtime permissions, granted
// as on a phone whose user allows them.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    /// <summary>
    /// Only Unknown and Granted exist here, whereas the plug-in's enum also has Denied, Disabled
    /// and Restricted.
    /// </summary>
    public enum PermissionStatus
    {
        Unknown,
        Granted
    }
}

namespace Plugin.Permissions
{
    public class CameraPermission
    {
    }

    public class PermissionsImplementation
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : new()
        {
            // Always Granted, with no check against the system and, below, no prompt; the plug-in
            // reports the real state and asks the user.
            return Task.FromResult(PermissionStatus.Granted);
        }

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : new()
        {
            return Task.FromResult(PermissionStatus.Granted);
        }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }
}
