/*
 * Sends locally recorded attendance marks. It projects Unsubmitted into UnsubmittedAttendance
 * records, serialises them to JSON and POSTs that body. The projected list stays readable through
 * UnsubmittedData after the call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces.SAM;
using Newtonsoft.Json;

namespace briviNex.Core.Services.Live.SAM
{
    public class SAMPostAttendancesService : BasePostService<List<StudentAttendance>>, ISAMPostAttendancesService
    {
        public IEnumerable<StudentAttendance> Unsubmitted { get; set; }

        /// <summary>
        /// Only SendRequest fills this, and it is replaced on every call.
        /// </summary>
        public IEnumerable<UnsubmittedAttendance> UnsubmittedData { get; private set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://attendance.example/api/v1/staff/{AppSettings.UserLoginId}/sessions?pk={UserPublicKey}&prk={UserPrivateKey}";
            
            // Unsubmitted must be set first. Records with no SessionRef are dropped, so three
            // records with one null SessionRef send two. ToList runs the query once, so
            // UnsubmittedData and the serialised body hold the same items.
            UnsubmittedData = Unsubmitted.Where(x => x.SessionRef != null).Select(x => new UnsubmittedAttendance {StudentId = x.StudentId, SessionId = x.SessionRef, Status = x.AttendanceStatus, ModifiedDate = x.HasChangedDate}).ToList();
            var json = JsonConvert.SerializeObject(UnsubmittedData);
            var stringContent = new StringContent(json);
            
            // Overrides StringContent's default text/plain type so the body is labelled as JSON.
            stringContent.Headers.ContentType = new MediaTypeWithQualityHeaderValue("application/json");
            
            // The JSON body goes through PostText, while the form-based services in this document
            // use PostContent.
            PostText = stringContent;

            return base.SendRequest();
        }

        public override string MessageType => SAMPostAttendancesServiceMessageType;
    }
}
