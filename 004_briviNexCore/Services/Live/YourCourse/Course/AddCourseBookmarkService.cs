/*
 * Bookmarks a course for the current user by POSTing to the course path for CourseCode, and
 * expects a YourCourseCourse back. CourseDetailService builds the same Url, so only the verb
 * differs. CourseCode is write-only to callers, and EscapeUriString throws if it is null.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class AddCourseBookmarkService : BasePostService<YourCourseCourse>, IAddCourseBookmarkService
    {
        public string CourseCode { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/courses/{Uri.EscapeUriString(CourseCode)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseAddCourseBookmarkServiceMessageType;
    }
}
