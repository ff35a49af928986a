/*
 * Bookmarks a student for the current user by POSTing to the student path for StudentId, and
 * expects a YourCourseStudent back. StudentId is write-only to callers, and EscapeUriString throws
 * if it is null. StudentDetailService and RemoveStudentBookmarkService use the same Url.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace briviNex.Core.Services.Live.YourCourse.Student
{
    public class AddStudentBookmarkService : BasePostService<YourCourseStudent>, IAddStudentBookmarkService
    {
        public string StudentId { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/students/{Uri.EscapeUriString(StudentId)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseAddStudentBookmarkServiceMessageType;
    }
}
