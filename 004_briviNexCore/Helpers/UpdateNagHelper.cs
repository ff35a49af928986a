using System;
using briviNex.Core.Models.Entities;
using Xamarin.Essentials;

namespace briviNex.Core.Helpers
{
    public static class UpdateNagHelper
    {
        public static bool ShouldUpdate(AppVersions appVersions, string currentVersion = null)
        {
            if (currentVersion == null)
            {
                currentVersion = VersionTracking.CurrentVersion;
            }

            if (appVersions?.briviNex == null)
            {
                return false;
            }

            try
            {
                var remote = int.Parse(appVersions.briviNex.Version.Replace(".", "").PadRight(8, '0'));
                var local = int.Parse(currentVersion.Replace(".", "").PadRight(8, '0'));

                return remote > local && appVersions.briviNex.UpdateBy < DateTime.Now;
            }
            catch
            {
                return false;
            }
        }
    }
}
