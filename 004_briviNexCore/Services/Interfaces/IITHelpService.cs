/*
 * Binds IBaseService to ITHelpSite and adds no members of its own.
 */
using briviNex.Core.Models.Entities.Help;

namespace briviNex.Core.Services.Interfaces
{
    public interface IITHelpService : IBaseService<ITHelpSite>
    {
    }
}
