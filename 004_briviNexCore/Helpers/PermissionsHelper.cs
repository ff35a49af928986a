using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// Whether the user has allowed a permission, asking for it first when the caller may.
    /// </summary>
    public static class PermissionsHelper
    {
        public static async Task<bool> PermissionAllowed(Permission permission, bool request)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            // Asks only when the permission is not already granted and request is true. Otherwise
            // the checked status decides.
            if (status != PermissionStatus.Granted && request)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(permission);
                // TryGetValue overwrites status. A missing entry leaves it at the enum's default
                // value.
                results.TryGetValue(permission, out status);
            }
            return status == PermissionStatus.Granted;
        }
    }
}
