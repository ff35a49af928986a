/*
 * Beacon registration service that carries BeaconInfo and returns a registration response type.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Services.Interfaces.SAM
{
    public interface ISAMPostBeaconService : IBaseService<Models.General.SAMBeaconRegistrationRepsonse>
    {
        Models.General.SAMBeacon BeaconInfo { get; set; }
    }
}
