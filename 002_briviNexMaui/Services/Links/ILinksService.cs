/*
 * Fetches Link items wrapped in RequestProviderResult, taking a required fromCache flag.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Links;
public interface ILinksService
{
    Task<RequestProviderResult<IEnumerable<Link>>> GetDataAsync(bool fromCache);
}
