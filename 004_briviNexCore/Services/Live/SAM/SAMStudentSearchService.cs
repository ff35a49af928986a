/*
 * Searches students by putting Query in the last path segment of a GET. The result is a list of
 * SAMSearchStudent entries.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMStudentSearchService : BaseGetService<List<SAMSearchStudent>>, ISAMStudentSearchService
    {
        public string Query { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // Both keys are read from AppSettings directly rather than the inherited properties.
            // Query is inserted as set, so "smith" ends the path with students/smith.
            Url = $"https://attendance.example/api/v1/search/students/{Query}?pk={AppSettings.UserPublicKey}&prk={AppSettings.UserPrivateKey}";

            return base.SendRequest();
        }

        public override string MessageType => SAMStudentSearchServiceMessageType;
    }
}
