/*
 * Loads the feature flag list from one fixed file for every user, so the flags do not vary by
 * login, and publishes it under the features MessageType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockFeatureService : MockBaseService<List<FeatureFlag>>, IFeatureService
    {
        public override Task<List<FeatureFlag>> LoadMockData()
            => MockDataHelper.GetMockData<FeatureFlag>(
                PrefixFilename("briviNexFeatureFlags_student.json"));

        public override string MessageType => "uk.ac.melvorix.services.features";
    }
}
