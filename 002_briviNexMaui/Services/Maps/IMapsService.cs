/*
 * Fetches CampusDetail items asynchronously and returns them unwrapped, with no
 * RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Maps;
public interface IMapsService
{
    Task<IEnumerable<CampusDetail>> GetDataAsync();
}
