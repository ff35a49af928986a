/*
 * Loads the directory profile for the looked-up UserId rather than the logged-in user, from a file
 * named after that id.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockDirectoryProfileService : MockBaseService<UserProfile>, IDirectoryProfileService
    {
        public string UserId { get; set; }

        public override async Task<UserProfile> LoadMockData()
        {
            try
            {
                // UserId must be set. For example, "XY9" gives
                // "briviNex.Resources.MockData.xy9-DirectoryProfileData.json"; a null UserId
                // throws, and Run records that as HasError.
                return await MockDataHelper.GetMockDataSingle<UserProfile>(
                    PrefixFilename(UserId.ToLower() + "-DirectoryProfileData.json"));
            }
            catch
            {
                return await MockDataHelper.GetMockDataSingle<UserProfile>(
                    PrefixFilename(UserId.ToLower() + "-DirectoryProfileData.json"));
            }
        }

        public override string MessageType => "uk.ac.melvorix.service.directoryprofile";
    }
}
