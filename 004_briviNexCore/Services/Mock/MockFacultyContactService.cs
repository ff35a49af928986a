/*
 * Loads the shared faculty contact list from FacultyContactsData.json, the same for every user,
 * and publishes it through the base class under its own MessageType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockFacultyContactService : MockBaseService<List<Contact>>, IFacultyContactService
    {
        public override Task<List<Contact>> LoadMockData()
            => MockDataHelper.GetMockData<Contact>(
                PrefixFilename("FacultyContactsData.json"));

        public override string MessageType => "uk.ac.melvorix.services.facultycontacts";
    }
}
