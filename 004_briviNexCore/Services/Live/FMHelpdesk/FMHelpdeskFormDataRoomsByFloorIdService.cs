/*
 * Lists the rooms on one floor for the helpdesk form through a GET under ICity_Root_Url, keyed by
 * FloorId.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskFormDataRoomsByFloorIdService : BaseGetService<List<FMHelpdeskRoom>>, IFMHelpdeskFormDataRoomsByFloorIdService
    {
        /// <summary>
        /// An int that defaults to 0 when not set, in which case floor 0 is requested.
        /// </summary>
        public int FloorId { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // The path is appended straight to the prefix; FloorId 3 gives
            // rmestates/floors/3/rooms followed by the key query.
            Url = $"{ICity_Root_Url}rmestates/floors/{FloorId}/rooms?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskFormDataRoomsByFloorIdServiceMessageType;
    }
}
