namespace briviNex.Core.Constants
{
    /// <summary>
    /// The message types the services send their results under (each equals its service's MessageType).
    /// </summary>
    public static class ServiceMessages
    {
        public const string AppVersionsService = "uk.ac.melvorix.services.appversions";
        public const string CampusDetailsService = "uk.ac.melvorix.services.campusdetail";
        public const string DirectoryProfileService = "uk.ac.melvorix.service.directoryprofile";
        public const string FacultyContactsService = "uk.ac.melvorix.services.facultycontacts";
        public const string GeneralContactsService = "uk.ac.melvorix.services.generalcontacts";
        public const string SAMSessionBeaconUUIDsService = "uk.ac.melvorix.ac.service.samsession.regions";
        public const string SAMSessionBeaconService = "uk.ac.melvorix.ac.service.samsession.beacon";
        public const string SAMPostBeaconService = "uk.ac.melvorix.ac.service.samsession.beacon.post";
    }
}
