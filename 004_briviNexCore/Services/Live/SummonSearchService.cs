/*
 * Runs a search for Query and returns a List of SummonSearchResult through the GET base.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class SummonSearchService : BaseGetService<List<SummonSearchResult>>, ISummonSearchService
    {

        public string Query { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // Query is data-escaped, so a value such as a&b c is sent as a%26b%20c and cannot
            // split the query string. EscapeDataString throws on null, so Query must be set first.
            // The request always asks for 50 results on page 1.
            Url = $"https://portal.university.example/api/library/summon/search?prk={UserPrivateKey}&pk={UserPublicKey}&" +
                $"query={System.Uri.EscapeDataString(Query)}&numberofresults=50&page=1";

            return base.SendRequest();
        }

        public override string MessageType => SummonSearchServiceMessageType;
    }
}
