/*
 * Binds IBaseMultipleManager to Link and adds no other members.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Interfaces
{
    public interface ILinksManager : IBaseMultipleManager<Link>
    {
    }
}
