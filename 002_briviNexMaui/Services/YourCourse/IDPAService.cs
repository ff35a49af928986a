/*
 * HasAccess yields a DPAEntity with fromCache defaulting to true; Accept takes no arguments and
 * yields a string.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Models.Entities.YourCourse;

namespace briviNex.Maui.Services.YourCourse;
public interface IDPAService
{
    Task<RequestProviderResult<DPAEntity>> HasAccess(bool fromCache = true);
    Task<RequestProviderResult<string>> Accept();
}
