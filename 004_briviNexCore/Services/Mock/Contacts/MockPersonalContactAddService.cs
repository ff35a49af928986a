/*
 * Mock of adding a contact. Instead of calling the server, it reads a stored directory profile for
 * ContactId, copies it into a PersonalContact and records it in MockCache, where
 * MockPersonalContactService picks it up on its next list load.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces.Contacts;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Mock.Contacts
{
    public class MockPersonalContactAddService : MockBaseService<string>, IPersonalContactAddService
    {
        public string ContactId { get; set; }

        public override async Task<string> LoadMockData()
        {
            // The file name starts with the lowercased ContactId: "AB12" gives
            // "ab12-DirectoryProfileData.json" before PrefixFilename is applied. A null ContactId
            // throws here.
            var profile = await MockDataHelper.GetMockDataSingle<UserProfile>(PrefixFilename($"{ContactId.ToLower()}-DirectoryProfileData.json"));

            // A field-by-field copy from UserProfile; a field added to both entities is not
            // carried over unless it is also listed here.
            MockCache.AddedContact(ContactId, new PersonalContact()
            {
                LoginID = profile.LoginID,
                DisplayName = profile.DisplayName,
                FirstName = profile.FirstName,
                LastName = profile.LastName,
                Email = profile.Email,
                PersonType = profile.PersonType,
                SID = profile.SID,
                Identifier = profile.Identifier,
                IdentifierName = profile.IdentifierName,
                ProfileImageUrl = profile.ProfileImageUrl,
                Faculty = profile.Faculty,
                JobTitle = profile.JobTitle,
                Department = profile.Department,
                Phone = profile.Phone,
                Location = profile.Location,
                IsFirstAider = profile.IsFirstAider,
                IsEmergencyContact = profile.IsEmergencyContact,
                IsEnvironmentChampion = profile.IsEnvironmentChampion,
                OnSite = profile.OnSite,
                MyRole = profile.MyRole,
                AboutMe = profile.AboutMe,
                ICanHelpWith = profile.ICanHelpWith,
                CurrentlyDoing = profile.CurrentlyDoing,
                LeaveTaken = profile.LeaveTaken,
                LeaveRemains = profile.LeaveRemains,
                Courses = profile.Courses,
                CoursesAsString = profile.CoursesAsString,
                Modules = profile.Modules,
                ModulesAsString = profile.ModulesAsString
            });

            // Returns the id as the result data, matching the string result type of the live add
            // service.
            return ContactId;
        }

        /// <summary>
        /// The same key as the live add service, so listeners get mock and live results the same
        /// way.
        /// </summary>
        public override string MessageType => "uk.ac.melvorix.service.personalcontactadd";

    }
}
