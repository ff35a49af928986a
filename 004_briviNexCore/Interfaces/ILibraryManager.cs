/*
 * Binds IBaseSingleManager to Library and adds no other members.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Interfaces
{
    public interface ILibraryManager : IBaseSingleManager<Library>
    {
    }
}
