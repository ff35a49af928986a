/*
 * Service that yields the rooms on a floor; FloorId is its input, because Run takes no arguments.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.FMHelpdesk
{
    public interface IFMHelpdeskFormDataRoomsByFloorIdService : IBaseService<List<FMHelpdeskRoom>>
    {
        int FloorId { get; set; }
    }
}
