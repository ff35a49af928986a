/*
 * Gets one YourCourseCourse for CourseCode through the GET base, using the same path that
 * AddCourseBookmarkService posts to. CourseCode has a private getter, so callers only set it. If
 * it is left null, Uri.EscapeUriString throws ArgumentNullException inside SendRequest.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;
using static Microsoft.AppCenter.Analytics.Analytics;
using static Microsoft.AppCenter.Crashes.Crashes;
using Microsoft.AppCenter.Crashes;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class CourseDetailService : BaseGetService<YourCourseCourse>, ICourseDetailService
    {
        public string CourseCode { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/courses/{Uri.EscapeUriString(CourseCode)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseCourseDetailServiceMessageType;
    }
}
