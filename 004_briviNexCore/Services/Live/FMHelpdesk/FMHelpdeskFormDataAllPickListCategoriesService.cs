/*
 * Loads all pick-list categories for the helpdesk form through a GET that carries only the key
 * pair. Unlike the user-scoped services, the path holds no login id.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Services.Interfaces.FMHelpdesk;

namespace briviNex.Core.Services.Live.FMHelpdesk
{
    public class FMHelpdeskFormDataAllPickListCategoriesService : BaseGetService<List<FMHelpdeskPickListCategory>>, IFMHelpdeskFormDataAllPickListCategoriesService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            // No per-call input is used, so repeated calls send the same request.
            Url = $"https://portal.example/api/rmestates/picklistcategories?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FMHelpdeskFormDataAllPickListCategoriesServiceMessageType;
    }
}
