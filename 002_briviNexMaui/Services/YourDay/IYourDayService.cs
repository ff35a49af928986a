/*
 * Fetches one YourDayEntity wrapped in RequestProviderResult, with a fromCache flag the caller
 * must pass.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.YourDay;

namespace briviNex.Maui.Services.YourDay;
public interface IYourDayService
{
    Task<RequestProviderResult<YourDayEntity>> GetDataAsync(bool fromCache);
}
