/*
 * Loads a fixed Tweet list from TwitterFeed.json, the same for every user, and publishes it
 * through the base class under its MessageType.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockTwitterFeedService : MockBaseService<List<Tweet>>, ITwitterFeedService
    {
        public string TwitterUsername { get; set; }

        public override Task<List<Tweet>> LoadMockData()
            => MockDataHelper.GetMockData<Tweet>("briviNex.Resources.MockData.TwitterFeed.json");

        public override string MessageType => "uk.ac.melvorix.ac.service.twitterfeed";
    }
}
