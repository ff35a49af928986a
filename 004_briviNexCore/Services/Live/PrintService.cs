/*
 * Loads the current user's PrintData through the GET base. SendRequest places
 * AppSettings.UserLoginId in the path and the prk and pk key values in the query, then delegates
 * to the base request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class PrintService : BaseGetService<PrintData>, IPrintService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/print?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => PrintServiceMessageType;
    }
}
