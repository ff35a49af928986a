/*
 * Fetches a UserProfile by an optional userId or a required id, and fetches profile image bytes
 * from a URL string. The fromCache flag comes first in one fetch and last in the other, so check
 * argument order.
 */
using briviNex.Maui.Models.Entities;

namespace briviNex.Maui.Services.Profile;
public interface IUserProfileService
{
    Task<RequestProviderResult<UserProfile>> GetDataAsync(bool fromCache, string? userId = null);
    Task<RequestProviderResult<byte[]>> GetProfileImageAsync(string profileImageUrl);
    Task<RequestProviderResult<UserProfile>> GetDataByIdAsync(string id, bool fromCache);
}
