/*
 * Beacon data service for the session named by SessionRef.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMGetSessionBeaconService : IBaseService<SAMBeacon>
    {
        string SessionRef { get; set; }
    }
}
