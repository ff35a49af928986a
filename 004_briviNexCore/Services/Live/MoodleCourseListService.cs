/*
 * Fetches the current user's course list as a List of MoodleCourse through the GET base.
 * SendRequest builds a user-specific Url from AppSettings.UserLoginId and the prk and pk key
 * values, then defers to the base request.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;
using System.Collections.Generic;

namespace briviNex.Core.Services.Live
{
    public class MoodleCourseListService : BaseGetService<List<MoodleCourse>>, IMoodleCourseListService
    {
        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/moodle?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => MoodleCourseListServiceMessageType;
    }
}
