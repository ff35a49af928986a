/*
 * Fetches the current user's Timetable for the window from Start to End through the GET base. The
 * Url is rooted at ICity_Root_Url rather than at a literal host.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live
{
    public class TimetableService : BaseGetService<Timetable>, ITimetableService
    {
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // Start and End are formatted as dd-MM-yyyy, so only the day, month and four-digit
            // year are sent and any time of day is dropped. ICity_Root_Url is joined directly to
            // users/ with no separator added here.
            Url = $"{ICity_Root_Url}users/{AppSettings.UserLoginId}/timetable?prk={UserPrivateKey}&pk={UserPublicKey}&start={Start:dd-MM-yyyy}&end={End:dd-MM-yyyy}";
            return base.SendRequest();
        }

        public override string MessageType => TimeTableServiceMessageType;
    }
}
