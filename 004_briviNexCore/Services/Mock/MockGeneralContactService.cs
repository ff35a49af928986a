/*
 * Loads the shared general contact list from GeneralContactsData.json; it differs from
 * MockFacultyContactService only in the file and the MessageType it uses.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockGeneralContactService : MockBaseService<List<Contact>>, IGeneralContactService
    {
        public override Task<List<Contact>> LoadMockData()
            => MockDataHelper.GetMockData<Contact>(
                PrefixFilename("GeneralContactsData.json"));

        public override string MessageType => "uk.ac.melvorix.services.generalcontacts";
    }
}
