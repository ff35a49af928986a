/*
 * Lists the floors of one building for the helpdesk form through a GET on a relative path under
 * ICity_Root_Url, keyed by BuildingId.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskFormDataFloorsByBuildingIdService : BaseGetService<List<FMHelpdeskFloor>>, IFMHelpdeskFormDataFloorsByBuildingIdService
    {
        /// <summary>
        /// An int that defaults to 0 when unset, in which case the request asks for building 0.
        /// </summary>
        public int BuildingId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // The value is appended straight after the prefix; BuildingId 7 gives
            // rmestates/buildings/7/floors, followed by the key query.
            Url = $"{ICity_Root_Url}rmestates/buildings/{BuildingId}/floors?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskFormDataFloorsByBuildingIdServiceMessageType;
    }
}
