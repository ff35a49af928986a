/*
 * Mock contact list built from stored data plus the changes cached by the mock add and remove
 * services.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces.Contacts;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Mock.Contacts
{
    public class MockPersonalContactService : MockBaseService<List<PersonalContact>>, IPersonalContactService
    {
        public override async Task<List<PersonalContact>> LoadMockData()
        {
            var data = await MockDataHelper.GetMockData<PersonalContact>(PrefixFilename("PersonalContactsData.json"));

            // Adds come before removals, so a contact that was added and then removed ends up
            // absent.
            data.AddRange(MockCache.AllContactsAdded);

            // LoginID is lowercased before the lookup, so "AB12" is dropped only if the removed
            // set holds "ab12"; a null LoginID throws.
            data.RemoveAll(x => MockCache.AllContactsRemoved.Contains(x.LoginID.ToLower()));

            return data;
        }


        public override string MessageType => "uk.ac.melvorix.services.personalcontacts";

    }
}
