/*
 * Gets the campus list from the corporate root with a plain GET that carries no user keys, and
 * parses the JSON array into a list of CampusDetail.
 */
using System.Collections.Generic;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live
{
	public class CampusDetailsService : BaseGetService<List<CampusDetail>>, ICampusDetailsService
    {
        public override async Task<HttpResponseMessage> SendRequest()
        {
            Url = Corporate_Root_Url + "campuses";

			return await base.SendRequest();
        }

	   public override string MessageType => CampusDetailServiceMessageType;

    }
}
