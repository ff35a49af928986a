/*
 * Fetches current app version data with a plain GET that carries no user keys, and parses the JSON
 * body into AppVersions.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class AppVersionsService : BaseGetService<AppVersions>, IAppVersionsService
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            // A full literal URL, not built from ICity_Root_Url like most services.
            Url = "https://api.university.example/api/app/currentversions";

            return await base.SendRequest();
        }

        public override string MessageType => AppVersionsServiceMessageType;

    }
}
