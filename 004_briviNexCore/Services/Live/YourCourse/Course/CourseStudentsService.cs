/*
 * Lists the students on one course for the signed-in user, filtered by year, attendance mode and
 * occurrences. These filters are passed as query options. All four inputs are write-only from
 * outside, and each is escaped into the URL when SendRequest runs.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class CourseStudentsService : BaseGetService<List<YourCourseStudent>>, ICourseStudentsService
    {
          /// <summary>
          /// Callers set these values and only SendRequest reads them. Each one must be non-null,
          /// because Uri.EscapeUriString throws on null.
          /// </summary>
          public string CourseCode { private get; set; }
          public string Year { private get; set; }
          public string AttendanceMode { private get; set; }
          public string Occurrences { private get; set; }

   
        public override Task<HttpResponseMessage> SendRequest()
        {
            // EscapeUriString percent-encodes characters such as spaces, so an attendance mode of
            // "Full time" is sent as "Full%20time".
            Url = $"https://portal.example/api/users/{AppSettings.UserLoginId}/yourcourse/courses/{System.Uri.EscapeUriString(CourseCode)}/students?prk={UserPrivateKey}&pk={UserPublicKey}&yearOption={System.Uri.EscapeUriString(Year)}&attendanceModeOption={System.Uri.EscapeUriString(AttendanceMode)}&occurrencesOption={System.Uri.EscapeUriString(Occurrences)}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseCourseStudentsServiceMessageType;
    }
}
