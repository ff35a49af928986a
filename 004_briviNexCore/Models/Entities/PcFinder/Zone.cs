/*
 * Gives a zone's per-type device counts by finding the first Device of each DeviceType in Devices.
 * It returns 0 when Devices is null or holds no entry of that type. Building sums these per-type
 * values across its floors. Equals and ZoneConfig.Equals compare only configuration and naming,
 * never device data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace briviNex.Core.Models.Entities.PcFinder
{
    public class Zone
    {
        public int Sequence { get; set; }
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string DataService { get; set; }
        public string DataServiceRef { get; set; }
        public List<Device> Devices { get; set; }
        /// <summary>
        /// Only the first matching entry counts, so with Windows entries whose totals are 20 and
        /// then 5, the result is 20.
        /// </summary>
        public int WindowsTotal => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Windows)?.Total ?? 0;
        public int WindowsAvailable => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Windows)?.Available ?? 0;
        public int MacTotal => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Mac)?.Total ?? 0;
        public int MacAvailable => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Mac)?.Available ?? 0;
        public int LaptopTotal => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Laptop)?.Total ?? 0;
        public int LaptopAvailable => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.Laptop)?.Available ?? 0;
        public int MacBookTotal => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.MacBook)?.Total ?? 0;
        public int MacBookAvailable => Devices?.FirstOrDefault(x => x.DeviceType == DeviceType.MacBook)?.Available ?? 0;

        public int ZoneConfigId { get; set; }
        public ZoneConfig ZoneConfig { get; set; }
        public bool HasError { get; set; }
        /// <summary>
        /// Adds the Windows, Mac and Laptop counts only; MacBook counts are left out of this sum
        /// and of Available.
        /// </summary>
        public int Total => WindowsTotal + MacTotal + LaptopTotal;
        public int Available => WindowsAvailable + MacAvailable + LaptopAvailable;
        /// <summary>
        /// Devices, DataServiceRef, ZoneConfigId and HasError are not compared, so a refresh that
        /// only changes counts or error state leaves two zones equal. ZoneConfig must be non-null.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(Zone)) return false;
            else
            {
                var z = (Zone)obj;

                return z.Name.CompareTo(Name) == 0
                    && z.ShortName.CompareTo(ShortName) == 0
                    && z.Sequence == Sequence
                    && z.DataService.CompareTo(DataService) == 0
                    && z.ZoneConfig.Equals(ZoneConfig);
            }
        }
    }

    /// <summary>
    /// A zone's configuration, equal to another only when both HexCode and Id match.
    /// </summary>
    public class ZoneConfig
    {
        public int Id { get; set; }
        public string HexCode { get; set; }
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(ZoneConfig)) return false;
            else
            {
                var c = (ZoneConfig)obj;

                return c.HexCode.CompareTo(HexCode) == 0
                    && c.Id == Id;
            }
        }
    }
}
