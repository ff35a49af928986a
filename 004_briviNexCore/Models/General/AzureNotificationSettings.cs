/*
 * Holds two compile-time string constants that name an Azure notification hub and give the
 * connection string used to reach it.
 */
namespace briviNex.Core.Models.General
{
    public static class AzureNotificationSettings
    {
        public const string AzureHubName = "<azure-hub-name>";
        public const string AzureListenConnection = "Endpoint=sb://notification-ns.example/;SharedAccessKeyName=DefaultListenSharedAccessSignature;SharedAccessKey=<shared-access-key>";
    }
}
