/*
 * Fetches the current user's YourDay feed through the GET base. After a successful validation it
 * numbers the feed's today items and upcoming items. IsValidAsync runs the base check first and
 * only then reads Data.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourDay;
using briviNex.Core.Models.General;
using briviNex.Core.Services.Interfaces;
using static Microsoft.AppCenter.Analytics.Analytics;

namespace briviNex.Core.Services.Live
{
    public class YourDayService : BaseGetService<YourDay>, IYourDayService
    {


        public override Task<HttpResponseMessage> SendRequest()
        {
            Url = $"https://portal.university.example/api/users/{AppSettings.UserLoginId}/feed?prk={UserPrivateKey}&pk={UserPublicKey}";
            return base.SendRequest();
        }

        public override string MessageType => YourDayServiceMessageType;

        public async override Task<bool> IsValidAsync(HttpResponseMessage response)
        {
            bool success = await base.IsValidAsync(response);

            // A failed response returns false without touching Data, so the ordering below only
            // ever runs on a validated result.
            if (success)
            {
                //set order for horizontal scrolling list
                int order = 0;
                foreach (TodayHomeFeedItem today in Data.TodayItems)
                {
                    today.Order = order;
                    order += 1;
                }

                // The counter is reset so that each list is numbered from 0 on its own. For
                // example, three today items get 0, 1 and 2, and two upcoming items get 0 and 1.
                order = 0;
                foreach (UpcomingHomeFeedItem upcoming in Data.UpcomingItems)
                {
                    upcoming.Order = order;
                    order += 1;
                }
            }

            return success;
        }
    }
}
