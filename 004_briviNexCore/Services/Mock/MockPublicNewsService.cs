/*
 * Loads the public news list from PublicNews.json, shared by all users, and publishes it through
 * the base class under the publicnews MessageType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockPublicNewsService : MockBaseService<List<PublicNews>>, IPublicNewsService
    {
        public override Task<List<PublicNews>> LoadMockData()
            => MockDataHelper.GetMockData<PublicNews>(PrefixFilename("PublicNews.json"));
        
        public override string MessageType => "uk.ac.melvorix.services.publicnews";
    }
}
