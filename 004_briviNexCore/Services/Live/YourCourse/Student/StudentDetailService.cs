/*
 * Gets one YourCourseStudent for StudentId through the GET base, using the same path as the add
 * and remove student bookmark services. StudentId has a private getter, so callers only set it.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;
using static Microsoft.AppCenter.Analytics.Analytics;
using static Microsoft.AppCenter.Crashes.Crashes;
using Microsoft.AppCenter.Crashes;
using System;

namespace briviNex.Core.Services.Live.YourCourse.Student
{
    public class StudentDetailService : BaseGetService<YourCourseStudent>, IStudentDetailService
    {
        public string StudentId { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // If StudentId is null, Uri.EscapeUriString throws ArgumentNullException before any
            // request is sent.
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/students/{Uri.EscapeUriString(StudentId)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseStudentDetailServiceMessageType;
    }
}
