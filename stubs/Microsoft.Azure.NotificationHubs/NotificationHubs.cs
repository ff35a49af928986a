// Stand-in for Azure Notification Hubs' client (Microsoft.Azure.NotificationHubs): registrations are accepted and
// sent nowhere.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Microsoft.Azure.NotificationHubs
{
    public class FcmTemplateRegistrationDescription
    {
        public FcmTemplateRegistrationDescription(string fcmRegistrationId, string jsonPayload, IEnumerable<string> tags)
        {
            FcmRegistrationId = fcmRegistrationId;
            BodyTemplate = jsonPayload;
            Tags = new HashSet<string>(tags);
        }

        public string FcmRegistrationId { get; }

        public string BodyTemplate { get; }

        public ISet<string> Tags { get; }
    }

    public class NotificationHubClient
    {
        public NotificationHubClient(string connectionString, string notificationHubPath)
        {
        }

        public Task DeleteRegistrationsByChannelAsync(string pnsHandle) => Task.CompletedTask;

        public Task<FcmTemplateRegistrationDescription> CreateFcmTemplateRegistrationAsync(string fcmRegistrationId, string jsonPayload, IEnumerable<string> tags) =>
            Task.FromResult(new FcmTemplateRegistrationDescription(fcmRegistrationId, jsonPayload, tags));
    }
}
