/*
 * Searches modules by Query and returns a List of YourCourseModuleSearchResult through the GET
 * base. The Url holds no user login id, only the prk and pk key values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using System.Collections.Generic;
using briviNex.Core.Models.General.YourCourse;
using Akavache;
using Akavache.Sqlite3;
using briviNex.Core.Services.Interfaces.YourCourse.Module;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Live;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Live.YourCourse.Module
{
    public class ModuleSearchService : BaseGetService<List<YourCourseModuleSearchResult>>, IModuleSearchService
    {
        public string Query { private get; set; }
        public bool SearchByID { private get; set; }


        public override Task<HttpResponseMessage> SendRequest()
        {
            // A null Query makes EscapeDataString throw. Reserved characters are percent-encoded,
            // so they stay inside the query value. SearchByID is sent through bool.ToString, so it
            // appears as searchbyid=True or searchbyid=False.
            Url = $"https://portal.university.example/api/yourcourse/modules/search?query={Uri.EscapeDataString(Query)}&prk={UserPrivateKey}&pk={UserPublicKey}&searchbyid={SearchByID.ToString()}";

            return base.SendRequest();
        }

        public override string MessageType => YourCourseModuleSearchServiceMessageType;
    }
}
