// Stand-in for Azure Notification Hubs' client (Microsoft.Azure.NotificationHubs): the hub keeps the registrations it
// is given in memory while the program runs, and prints one line for each.
using System;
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
        static readonly List<FcmTemplateRegistrationDescription> registrations = new List<FcmTemplateRegistrationDescription>();

        /// <summary>
        /// The connection string and hub path are ignored, and every client shares the one static
        /// list. The real client parses the connection string and talks to the named hub.
        /// </summary>
        public NotificationHubClient(string connectionString, string notificationHubPath)
        {
        }

        public Task DeleteRegistrationsByChannelAsync(string pnsHandle)
        {
            lock (registrations)
                registrations.RemoveAll(r => r.FcmRegistrationId == pnsHandle);
            return Task.CompletedTask;
        }

        public Task<FcmTemplateRegistrationDescription> CreateFcmTemplateRegistrationAsync(string fcmRegistrationId, string jsonPayload, IEnumerable<string> tags)
        {
            var registration = new FcmTemplateRegistrationDescription(fcmRegistrationId, jsonPayload, tags);
            lock (registrations)
                registrations.Add(registration);
            Console.WriteLine($"[registration] {fcmRegistrationId}: {string.Join(", ", registration.Tags)}");
            return Task.FromResult(registration);
        }
    }
}
