/*
 * Lists a course's modules as a List of YourCourseModule by adding /modules to the user's course
 * path for CourseCode. CourseCode must be set before SendRequest, since EscapeUriString throws on
 * null. Unlike the sibling course services, its getter is public.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class CourseModulesService : BaseGetService<List<YourCourseModule>>, ICourseModulesService
    {
        public string CourseCode { get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/courses/{Uri.EscapeUriString(CourseCode)}/modules?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseCourseModulesServiceMessageType;
    }
}
