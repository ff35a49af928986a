/*
 * Obsolete campus list manager; a GetData() call with no arguments binds to the inherited
 * parameterless overload.
 */
using briviNex.Core.Models.Entities.PcFinder;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
	[Obsolete]
    public interface IPcFinderManager : IBaseMultipleManager<Campus>
    {
        Task<IEnumerable<Campus>> GetData(bool refresh = false);
    }
}
