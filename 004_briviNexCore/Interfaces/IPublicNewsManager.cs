/*
 * News list manager; a GetData() call with no arguments binds to the inherited parameterless
 * overload.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
    public interface IPublicNewsManager : IBaseMultipleManager<PublicNews>
    {
        Task<IEnumerable<PublicNews>> GetData(bool refresh = false);
    }
}
