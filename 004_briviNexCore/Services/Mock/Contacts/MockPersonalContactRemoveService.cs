/*
 * Mock of removing a contact: records ContactId in MockCache as removed and returns it, so the
 * mock contact list can filter it out on its next load.
 */
using briviNex.Core.Services.Interfaces.Contacts;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Mock.Contacts
{
    public class MockPersonalContactRemoveService : MockBaseService<string>, IPersonalContactRemoveService
    {
        public string ContactId { get; set; }


        public override async Task<string> LoadMockData()
        {
            MockCache.RemovedContact(ContactId);

            return ContactId;
        }

        public override string MessageType => "uk.ac.melvorix.service.personalcontactremove";
    }
}
