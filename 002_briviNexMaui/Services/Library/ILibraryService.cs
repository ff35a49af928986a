/*
 * Fetches LibraryEntity data wrapped in RequestProviderResult, with a fromCache flag the caller
 * must pass.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.Library;

namespace briviNex.Maui.Services.Library;
public interface ILibraryService
{
    Task<RequestProviderResult<LibraryEntity>> GetDataAsync(bool fromCache);
}
