using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace briviNex.Core.Helpers
{
    /// <summary>
    /// Checks a run-time permission and, when asked to, requests it from the user.
    /// </summary>
    public static class PermissionsHelper
    {
        public static async Task<bool> PermissionAllowed(Permission permission, bool request)
        {
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
            if (status != PermissionStatus.Granted && request)
            {
                var results = await CrossPermissions.Current.RequestPermissionsAsync(permission);
                results.TryGetValue(permission, out status);
            }

            return status == PermissionStatus.Granted;
        }
    }
}
