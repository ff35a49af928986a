/*
 * Wraps one AppRelease in an entity whose UniqueRef is a constant string, so every AppVersions
 * instance equals and hashes like every other.
 */
using System;
namespace briviNex.Core.Models.Entities
{
    public class AppVersions : BaseEntity
    {
        public override string UniqueRef
        {
            get
            {
                return "AppVersions";
            }
        }

        public AppRelease briviNex { get; set; }
    }

    public class AppRelease
    {
        public string Version { get; set; }

        public DateTime UpdateBy { get; set; }
    }
}
