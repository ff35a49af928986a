/*
 * Submits a new helpdesk enquiry. It flattens Enquiry into a URL-encoded form and POSTs it to the
 * same user-scoped path that the helpdesk GET service reads. Enquiry must be assigned before
 * SendRequest, because every form field is read from it and a null Enquiry throws.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskPostService : BasePostService<CreateFMHelpdeskEnquiry>, IFMHelpdeskPostService
    {
        public CreateFMHelpdeskEnquiry Enquiry { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/rmestates?prk={UserPrivateKey}&pk={UserPublicKey}";
            
            // The ids are turned into text with ToString, so a SiteId of 3 is sent as SiteId=3.
            // FaultDescription goes in as given, and FormUrlEncodedContent percent-encodes spaces
            // and symbols.
            PostContent = new FormUrlEncodedContent(new []
            {
                new System.Collections.Generic.KeyValuePair<string, string>("FaultDescription", Enquiry.FaultDescription),
                new System.Collections.Generic.KeyValuePair<string, string>("BuildingId", Enquiry.BuildingId.ToString()),
                new System.Collections.Generic.KeyValuePair<string, string>("FloorId", Enquiry.FloorId.ToString()),
                new System.Collections.Generic.KeyValuePair<string, string>("PickListItemId", Enquiry.PickListItemId.ToString()),
                new System.Collections.Generic.KeyValuePair<string, string>("RoomId", Enquiry.RoomId.ToString()),
                new System.Collections.Generic.KeyValuePair<string, string>("SiteId", Enquiry.SiteId.ToString())
            });
            
            // Url and PostContent are assigned before the base call so that it sees the values for
            // this request.
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskPostServiceMessageType;
    }
}
