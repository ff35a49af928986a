/*
 * Fetches a List of Tweet for the TwitterUsername account through the GET base. Url is built by
 * plain string concatenation, where a null username becomes empty text and leaves an empty path
 * segment.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class TwitterFeedService : BaseGetService<List<Tweet>>, ITwitterFeedService
    {
        public string TwitterUsername { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = "https://portal.university.example/api/twitter/" + TwitterUsername + "/feed?prk=" + UserPrivateKey + "&pk=" + UserPublicKey;
            return base.SendRequest();
        }

        public override string MessageType => TwitterFeedServiceMessageType;
    }
}
