/*
 * Fetches public news as a List of PublicNews from a fixed Url that carries no user keys. The
 * query asks for total=25, so the size of the list is set by that parameter.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class PublicNewsService : BaseGetService<List<PublicNews>>, IPublicNewsService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = "https://ws.university.example/corporate/rest/1.0/api/news?total=25";
            return base.SendRequest();
        }

        public override string MessageType => PublicNewsServiceMessageType;
    }
}
