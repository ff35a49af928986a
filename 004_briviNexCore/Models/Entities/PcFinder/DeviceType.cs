/*
 * Obsolete device kinds, with Unknown as the zero default, followed by desktop and laptop groups.
 */
using System;

namespace briviNex.Core.Models.Entities.PcFinder
{
	[Obsolete]
    public enum DeviceType
    {
        Unknown,
        // Desktop
        Windows,
        Mac,
        // Laptop
        Laptop,
        MacBook
    }
}
