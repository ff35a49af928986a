/*
 * Searches students by Query and returns a List of YourCourseStudentSearchResult through the GET
 * base. The Url carries only the prk and pk key values, with no user login id. Unlike the course
 * and module searches, it sends no searchbyid flag.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using System.Collections.Generic;
using Akavache;
using briviNex.Core.Models.General.YourCourse;
using Akavache.Sqlite3;
using briviNex.Core.Services.Interfaces.YourCourse.Student;
using static Microsoft.AppCenter.Analytics.Analytics;
using static Microsoft.AppCenter.Crashes.Crashes;
using Microsoft.AppCenter.Crashes;

namespace briviNex.Core.Services.Live.YourCourse.Student
{
    public class StudentSearchService : BaseGetService<List<YourCourseStudentSearchResult>>, IStudentSearchService
    {
        public string Query { private get; set; }


        public override Task<HttpResponseMessage> SendRequest()
        {
            // Query is data-escaped, so spaces and ampersands are percent-encoded, and a null
            // Query throws.
            Url = $"https://portal.university.example/api/yourcourse/students/search?query={Uri.EscapeDataString(Query)}&prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseStudentSearchServiceMessageType;
    }
}
