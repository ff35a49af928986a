/*
 * Searches the directory with a GET and parses the reply into a list of UserProfile.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class DirectorySearchService : BaseGetService<List<UserProfile>>, IDirectorySearchService
    {
        public string Query { get; set; }

        public override async Task<HttpResponseMessage> SendRequest()
        {
            // Query is read at send time and goes last, after prk and pk; for example, Query
            // "smith" ends the URL with "&query=smith".
            Url = ICity_Root_Url + "directory/search"
                + "?prk=" + UserPrivateKey
                + "&pk=" + UserPublicKey
                + "&query=" + Query;

            return await base.SendRequest();
        }

        public override string MessageType => DirectorySearchServiceMessageType;

    }
}
