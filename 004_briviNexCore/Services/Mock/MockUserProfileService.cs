/*
 * Loads the logged-in user's profile from a file named after the lower-cased login id, with no
 * shared fallback, so a failed load leaves HasError set by Run.
 */
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockUserProfileService : MockBaseService<UserProfile>, IUserProfileService
    {
        public override Task<UserProfile> LoadMockData()
            => MockDataHelper.GetMockDataSingle<UserProfile>(
                PrefixFilename($"{AppSettings.UserLoginId.ToLower()}-UserProfileData.json"));

        public override string MessageType => "uk.ac.melvorix.services.userprofile";
    }
}
