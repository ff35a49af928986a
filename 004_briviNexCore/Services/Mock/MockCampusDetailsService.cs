/*
 * Loads the shared campus detail list from CampusInfo.json, with no per-user variant, and
 * publishes it under its own MessageType through the base Run and Complete.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockCampusDetailsService : MockBaseService<List<CampusDetail>>, ICampusDetailsService
    {
        public override Task<List<CampusDetail>> LoadMockData()
            => MockDataHelper.GetMockData<CampusDetail>(
                PrefixFilename("CampusInfo.json"));

        public override string MessageType => "uk.ac.melvorix.services.campusdetail";
    }
}
