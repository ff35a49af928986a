/*
 * Fetches Campus items wrapped in RequestProviderResult, taking no arguments and no cache flag.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.PcFinder;

namespace briviNex.Maui.Services.PcFinder;
public interface IPcFinderService
{
    Task<RequestProviderResult<IEnumerable<Campus>>> GetDataAsync();
}
