/*
 * Binds IBaseService to a List of PcFinder Campus and adds nothing.
 */
using briviNex.Core.Models.Entities.PcFinder;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces
{
    public interface IPcFinderService : IBaseService<List<Campus>>
    {
    }
}
