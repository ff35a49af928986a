/*
 * Decides whether to nag the user to update. It returns true only when the published version is
 * higher than the running one and its UpdateBy time has passed. A missing appVersions or briviNex
 * entry, or a version that fails to parse, gives false.
 */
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
                return CompareVersions(appVersions.briviNex.Version, currentVersion) > 0 && appVersions.briviNex.UpdateBy < DateTime.Now;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Compares the dot-separated parts as integers and treats missing parts as 0. So "1.2"
        /// equals "1.2.0", and "1.10" beats "1.9" because 10 &gt; 9. A part such as "2-beta" makes
        /// int.Parse throw.
        /// </summary>
        private static int CompareVersions(string a, string b)
        {
            var x = a.Split('.');
            var y = b.Split('.');
            for (var i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                var p = i < x.Length ? int.Parse(x[i]) : 0;
                var q = i < y.Length ? int.Parse(y[i]) : 0;
                if (p != q)
                {
                    return p.CompareTo(q);
                }
            }
            return 0;
        }
    }
}
