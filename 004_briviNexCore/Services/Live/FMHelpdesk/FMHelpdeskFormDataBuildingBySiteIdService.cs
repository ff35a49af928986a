/*
 * Lists the buildings of one site for the helpdesk form. The URL is built from the inherited
 * ICity_Root_Url prefix rather than a literal host.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskFormDataBuildingBySiteIdService : BaseGetService<List<FMHelpdeskBuilding>>, IFMHelpdeskFormDataBuildingBySiteIdService
    {
        /// <summary>
        /// Defaults to 0 when never set, and the request is still sent for site 0.
        /// </summary>
        public int SiteId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // The relative path is appended directly, so the prefix must end with a separator;
            // SiteId 12 gives rmestates/sites/12/buildings.
            Url = $"{ICity_Root_Url}rmestates/sites/{SiteId}/buildings?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskFormDataBuildingBySiteIdServiceMessageType;
    }
}
