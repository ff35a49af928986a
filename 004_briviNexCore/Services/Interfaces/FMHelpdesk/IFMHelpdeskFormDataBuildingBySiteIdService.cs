/*
 * Service that yields the buildings for a site; SiteId is its input, because Run takes no
 * arguments.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.FMHelpdesk
{
    public interface IFMHelpdeskFormDataBuildingBySiteIdService : IBaseService<List<FMHelpdeskBuilding>>
    {
        int SiteId { get; set; }
    }
}
