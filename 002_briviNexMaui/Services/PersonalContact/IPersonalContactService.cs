/*
 * Fetches a contact list with a fromCache flag, and adds or deletes one entry by login id. Each
 * change returns the non-generic RequestProviderResult.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.PersonalContact;

public interface IPersonalContactService
{
    Task<RequestProviderResult<IEnumerable<Models.Entities.PersonalContact>>> GetDataAsync(bool fromCache);
    Task<RequestProviderResult> AddContactAsync(string loginId);
    Task<RequestProviderResult> DeleteContactAsync(string loginId);
}
