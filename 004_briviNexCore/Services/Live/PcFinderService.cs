/*
 * Fetches PC availability grouped as a List of Campus through the GET base. SendRequest uses a
 * fixed Url with no user id or keys, so every user gets the same response.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.PcFinder;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class PcFinderService : BaseGetService<List<Campus>>, IPcFinderService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = "https://ws.university.example/pcfinder/rest/3.0/api/availability";
            return base.SendRequest();
        }

        public override string MessageType => PcFinderServiceMessageType;
    }
}
