/*
 * Searches courses by Query and returns a List of YourCourseCourseSearchResult through the GET
 * base. The Url is not tied to a user login id, only to the prk and pk key values.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Akavache;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;
using Akavache.Sqlite3;
using static Microsoft.AppCenter.Analytics.Analytics;
using static Microsoft.AppCenter.Crashes.Crashes;
using Microsoft.AppCenter.Crashes;

namespace briviNex.Core.Services.Live.YourCourse.Course
{
    public class CourseSearchService : BaseGetService<List<YourCourseCourseSearchResult>>, ICourseSearchService
    {
        public string Query { private get; set; }
        public bool SearchByID { private get; set; }


        public override Task<HttpResponseMessage> SendRequest()
        {
            // Query is data-escaped, so reserved characters stay inside the query value, and a
            // null Query throws. SearchByID goes through bool.ToString, so true is sent as
            // searchbyid=True and false as searchbyid=False.
            Url = $"https://portal.university.example/api/yourcourse/courses/search?query={Uri.EscapeDataString(Query)}&prk={UserPrivateKey}&pk={UserPublicKey}&searchbyid={SearchByID.ToString()}";

            return base.SendRequest();
        }

        public override string MessageType => YourCourseCourseSearchServiceMessageType;
    }
}
