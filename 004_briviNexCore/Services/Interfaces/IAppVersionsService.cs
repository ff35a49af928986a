/*
 * Binds IBaseService to AppVersions and adds no members of its own.
 */
using briviNex.Core.Models.Entities;

namespace briviNex.Core.Services.Interfaces
{
    public interface IAppVersionsService : IBaseService<AppVersions>
    {
    }
}
