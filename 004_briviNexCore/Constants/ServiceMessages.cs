/*
 * Re-exports the message-type constants declared on the live BaseService under shorter names, so
 * subscribers can listen for a service's results without referring to the service classes. The
 * alias closes the generic BaseService with object because its constants can only be reached
 * through a constructed type, and the type argument does not change their values.
 */
using Live = briviNex.Core.Services.Live.BaseService<object>;

namespace briviNex.Core.Constants
{
    /// <summary>
    /// The message types the services send their results under (each is its service's MessageType).
    /// </summary>
    public static class ServiceMessages
    {
        public const string AppVersionsService = Live.AppVersionsServiceMessageType;
        public const string CampusDetailsService = Live.CampusDetailServiceMessageType;
        public const string DirectoryProfileService = Live.DirectoryProfileServiceMessageType;
        public const string FacultyContactsService = Live.FacultyContactServiceMessageType;
        public const string GeneralContactsService = Live.GeneralContactServiceMessageType;
        public const string SAMSessionBeaconUUIDsService = Live.SAMGetBeaconUuidsServiceMessageType;
        public const string SAMSessionBeaconService = Live.SAMSessionBeaconServiceMessageType;
        public const string SAMPostBeaconService = Live.SAMPostBeaconServiceMessageType;
    }
}
