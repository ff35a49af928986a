/*
 * Loads the current user's YourCourseDashboard from the root yourcourse path through the GET base.
 * The Url is rebuilt on each call from AppSettings.UserLoginId and the prk and pk key values.
 */
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.General.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse;

namespace briviNex.Core.Services.Live.YourCourse
{
    public class DashboardService : BaseGetService<YourCourseDashboard>, IDashboardService
    {

        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/yourcourse?prk={UserPrivateKey}&pk={UserPublicKey}";

            return base.SendRequest();
        }

        public override string MessageType => YourCourseDashboardServiceMessageType;
    }
}
