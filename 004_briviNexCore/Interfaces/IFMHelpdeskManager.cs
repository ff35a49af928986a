/*
 * Lists helpdesk enquiries; a GetData() call with no arguments binds to the inherited
 * parameterless overload, not this one.
 */
using briviNex.Core.Models.Entities.Help;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IFMHelpdeskManager : IBaseMultipleManager<FMHelpdeskEnquiry>
    {
        Task<IEnumerable<FMHelpdeskEnquiry>> GetData(bool refresh = false);
    }
}
