/*
 * Searches by query, yielding PersonalContact items wrapped in RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Directory;
public interface IDirectorySearchService
{
    Task<RequestProviderResult<IEnumerable<Models.Entities.PersonalContact>>> Search(string query);
}
