/*
 * Fetches the app's feature flags as a List of FeatureFlag through the GET base. SendRequest
 * rebuilds Url on every call, putting UserPrivateKey and UserPublicKey in the prk and pk query
 * values, and then delegates to the base.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class FeatureService : BaseGetService<List<FeatureFlag>>, IFeatureService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/app/flags?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => FeatureFlagServiceMessageType;
    }
}
