/*
 * Removes a module bookmark through the DELETE base, which has string as its result type. It
 * targets the same module Url that AddModuleBookmarkService posts to, so the ModuleId, Occurrence
 * and PeriodSlot given here must match the bookmarked occurrence.
 */
using System.Net.Http;
using System.Threading.Tasks;
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Services.Interfaces.YourCourse.Module;

namespace briviNex.Core.Services.Live.YourCourse.Module
{
    public class RemoveModuleBookmarkService : BaseDeleteService<string>, IRemoveModuleBookmarkService
    {
        public string ModuleId { private get; set; }
        public string Occurrence { private get; set; }
        public string PeriodSlot { private get; set; }

        public override Task<HttpResponseMessage> SendRequest()
        {
            // EscapeUriString throws on a null value, so all three properties must be set before
            // SendRequest.
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse/modules/{Uri.EscapeUriString(ModuleId)}?prk={UserPrivateKey}&pk={UserPublicKey}&occurrence={Uri.EscapeUriString(Occurrence)}&periodslot={Uri.EscapeUriString(PeriodSlot)}";
            return base.SendRequest();
        }

        public override string MessageType => YourCourseRemoveModuleBookmarkServiceMessageType;
    }
}
