/*
 * Bookmarks a module occurrence for the current user by POSTing to the module path, and expects a
 * YourCourseModule back. ModuleId, Occurrence and PeriodSlot are write-only to callers and
 * together pick the target. ModuleDetailService and RemoveModuleBookmarkService build the same
 * Url.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Module;
using static Microsoft.AppCenter.Analytics.Analytics;
using static Microsoft.AppCenter.Crashes.Crashes;
using Microsoft.AppCenter.Crashes;
using briviNex.Core.Helpers;

namespace briviNex.Core.Services.Live.YourCourse.Module
{
    public class AddModuleBookmarkService : BasePostService<YourCourseModule>, IAddModuleBookmarkService
    {
        public string ModuleId { private get; set; }
        public string Occurrence { private get; set; }
        public string PeriodSlot { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // ModuleId fills the path, while Occurrence and PeriodSlot go into the query. All
            // three pass through EscapeUriString, which throws on null, so each must be set before
            // sending.
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/modules/{Uri.EscapeUriString(ModuleId)}?prk={UserPrivateKey}&pk={UserPublicKey}&occurrence={Uri.EscapeUriString(Occurrence)}&periodslot={Uri.EscapeUriString(PeriodSlot)}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseAddModuleBookmarkServiceMessageType;
    }
}
