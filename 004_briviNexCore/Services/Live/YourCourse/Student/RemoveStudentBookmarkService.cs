/*
 * Removes a student bookmark through the DELETE base, which has string as its result type. It uses
 * the same student Url that AddStudentBookmarkService posts to. StudentId must be set first,
 * because EscapeUriString throws on null.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces.YourCourse.Student;

namespace briviNex.Core.Services.Live.YourCourse.Student
{
    public class RemoveStudentBookmarkService : BaseDeleteService<string>, IRemoveStudentBookmarkService
    {
        public string StudentId { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/students/{Uri.EscapeUriString(StudentId)}?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseRemoveStudentBookmarkServiceMessageType;
    }
}
