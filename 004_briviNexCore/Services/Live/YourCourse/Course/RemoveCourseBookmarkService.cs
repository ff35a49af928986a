/*
 * Removes the signed-in user's bookmark on one course by sending a DELETE through the base service
 * to that course's path.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class RemoveCourseBookmarkService: BaseDeleteService<string>, IRemoveCourseBookmarkService
    {
        public string CourseCode { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // CourseCode must be set first, because Uri.EscapeUriString throws on null. Spaces are
            // percent-encoded, so "AB 101" is sent as "AB%20101".
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/yourcourse/courses/{System.Uri.EscapeUriString(CourseCode)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseRemoveCourseBookmarkServiceMessageType;
    }
}
