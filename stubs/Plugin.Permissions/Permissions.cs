// Stand-in for Plugin.Permissions (Android's run-time permission prompts): the permission names and the plug-in's
// entry point. There is no system prompt here: a permission asked for is granted, as when the user allows it.
namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Calendar,
        Camera,
        Contacts,
        Location,
        Microphone,
        Phone,
        Photos,
        Reminders,
        Sensors,
        Sms,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }
}

namespace Plugin.Permissions
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Plugin.Permissions.Abstractions;

    public class PermissionsImplementation
    {
        readonly HashSet<Permission> granted = new HashSet<Permission>();

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
            => Task.FromResult(granted.Contains(permission) ? PermissionStatus.Granted : PermissionStatus.Unknown);

        /// <summary>With no prompt to show, a permission asked for is granted, as when the user allows it.</summary>
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            foreach (var permission in permissions)
                granted.Add(permission);
            return Task.FromResult(permissions.ToDictionary(p => p, p => PermissionStatus.Granted));
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }
}
