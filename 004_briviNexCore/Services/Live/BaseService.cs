/*
 * Base for the live services. Run waits, calls the subclass's SendRequest, sorts the reply by
 * status code, parses the body into Data when the status is accepted, and records HasError and
 * ResetApplication. Complete then broadcasts that result through MessagingCenter under the
 * subclass's MessageType. Subclasses supply only the URL, usually a root constant plus user keys,
 * and the HTTP verb, which comes from the Get, Post, Put or Delete base. A forbidden reply can
 * also log the user out or raise a DPA message. Callers either call Run and then Complete, or call
 * GetDataAsync to get Data directly.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Diagnostics;
using Autofac;
using briviNex.Core.Exceptions;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Messages;
using briviNex.Core.Services.Interfaces;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace briviNex.Core.Services.Live
{
    /// <summary>
    /// T is the type the response body is parsed into; when T is string the body is kept as raw
    /// text.
    /// </summary>
    public abstract class BaseService<T> : IBaseService<T>
    {
        // Services
        #region Constants
		public const string CampusDetailServiceMessageType = "uk.ac.melvorix.services.campusdetail";
		/// <summary>
		/// Message-type keys: Complete sends each result under the key its subclass returns from
		/// MessageType, so a listener must subscribe with the same string.
		/// </summary>
		public const string LibraryServiceMessageType = "uk.ac.melvorix.services.library";
		public const string LinkServiceMessageType = "uk.ac.melvorix.services.link";
		public const string LoginServiceMessageType = "uk.ac.melvorix.services.login";
        public const string FeatureFlagServiceMessageType = "uk.ac.melvorix.services.features";
        public const string PrintServiceMessageType = "uk.ac.melvorix.services.print";
		public const string PublicNewsServiceMessageType = "uk.ac.melvorix.services.publicnews";
		public const string UserProfileServiceMessageType = "uk.ac.melvorix.services.userprofile";
		public const string PersonalContactServiceMessageType = "uk.ac.melvorix.services.personalcontacts";
		public const string GeneralContactServiceMessageType = "uk.ac.melvorix.services.generalcontacts";
		public const string FacultyContactServiceMessageType = "uk.ac.melvorix.services.facultycontacts";
        public const string DirectorySearchServiceMessageType = "uk.ac.melvorix.services.directorysearch";
        public const string DirectoryProfileServiceMessageType = "uk.ac.melvorix.service.directoryprofile";
        public const string PersonalContactAddServiceMessageType = "uk.ac.melvorix.service.personalcontactadd";
        public const string PersonalContactRemoveServiceMessageType = "uk.ac.melvorix.service.personalcontactremove";
        public const string PcFinderServiceMessageType = "uk.ac.melvorix.services.pcfinder";
		public const string YourDayServiceMessageType = "uk.ac.melvorix.services.yourday";
		public const string TimeTableServiceMessageType = "uk.ac.melvorix.services.timetable";
		public const string NoticeboardServiceMessageType = "uk.ac.melvorix.services.noticeboard";
        public const string NoticeboardRemoveServiceMessageType = "uk.ac.melvorix.service.noticeboardremove";
        public const string IAskGetServiceMessageType = "uk.ac.melvorix.service.iaskget";
        public const string IAskEnquiryGetServiceMessageType = "uk.ac.melvorix.service.iaskenquiryget";
        public const string IAskPostServiceMessageType = "uk.ac.melvorix.service.iaskpost";
        public const string ITHelpServiceMessageType = "uk.ac.melvorix.ac.service.ithelp";
        public const string FMHelpdeskPostServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskpost";
        public const string FMHelpdeskGetServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskget";
        public const string FMHelpdeskFormDataAllPickListCategoriesServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdataallpicklistcategories";
        public const string FMHelpdeskFormDataAllSitesServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdataallsites";
        public const string FMHelpdeskFormDataBuildingBySiteIdServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdatabuildingbysiteid";
        public const string FMHelpdeskFormDataFloorsByBuildingIdServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdatafloorsbybuildingid";
        public const string FMHelpdeskFormDataPickListItemByCategoryIdServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdatapicklistitembycategoryid";
        public const string FMHelpdeskFormDataRoomsByFloorIdServiceMessageType = "uk.ac.melvorix.ac.service.fmhelpdeskformdataroomsbyfloorid";
        public const string SAMSessionGetServiceMessageType = "uk.ac.melvorix.ac.service.samsessionget";
        public const string SummonSearchServiceMessageType = "uk.ac.melvorix.ac.service.summonsearch";
        public const string TwitterFeedServiceMessageType = "uk.ac.melvorix.ac.service.twitterfeed";
        public const string SAMSessionServiceMessageType = "uk.ac.melvorix.ac.service.samsession";
        public const string SAMStudentSearchServiceMessageType = "uk.ac.melvorix.ac.service.samsession.studentsearch";
        public const string SAMSessionBeaconServiceMessageType = "uk.ac.melvorix.ac.service.samsession.beacon";
        public const string SAMGetBeaconUuidsServiceMessageType = "uk.ac.melvorix.ac.service.samsession.regions";
        public const string SAMPostBeaconServiceMessageType = "uk.ac.melvorix.ac.service.samsession.beacon.post";
        public const string SAMRegisterGetServiceMessageType = "uk.ac.melvorix.ac.service.samsession.register.get";
        public const string SAMPostAttendancesServiceMessageType = "uk.ac.melvorix.ac.service.samsession.update";
        public const string MoodleCourseListServiceMessageType = "uk.ac.melvorix.ac.service.moodlecourselist";
        public const string MoodleCourseServiceMessageType = "uk.ac.melvorix.ac.service.moodlecourse";
        public const string YourCourseDashboardServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.dashboard";
        public const string YourCourseCourseDetailServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.coursedetail";
        public const string YourCourseAddCourseBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.add";
        public const string YourCourseRemoveCourseBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.remove";
        public const string YourCourseCourseSearchServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.coursesearch";
        public const string YourCourseModuleDetailServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.moduledetail";
        public const string YourCourseAddModuleBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.add";
        public const string YourCourseRemoveModuleBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.modulebookmark.remove";
        public const string YourCourseModuleSearchServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.modulesearch";
        public const string YourCourseStudentDetailServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.studentdetail";
        public const string YourCourseAddStudentBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add";
        public const string YourCourseRemoveStudentBookmarkServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.remove";
        public const string YourCourseStudentSearchServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.studentsearch";
        public const string YourCourseCourseModulesServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.course.modules";
        public const string YourCourseCourseStudentsServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.course.students";
        public const string YourCourseModuleStudentsServiceMessageType = "uk.ac.melvorix.ac.service.yourcourse.module.students";
        public const string DPAHasAccessServiceMessageType = "uk.ac.melvorix.ac.service.dpa.hasaccess";
        public const string DPAAcceptServiceMessageType = "uk.ac.melvorix.ac.service.dpa.accept";
        public const string CompetitionPostServiceMessageType = "uk.ac.melvorix.ac.service.competition.enter";
        public const string NotificationServiceMessageType = "uk.ac.melvorix.ac.service.notification";
        public const string AppVersionsServiceMessageType = "uk.ac.melvorix.services.appversions";

        /// <summary>
        /// Subclasses prepend these roots to their paths before sending, so changing one moves
        /// every service that builds its Url from it.
        /// </summary>
        public const string ICity_Root_Url = "https://api.university.example/api/";
        public const string Service_Root_Url = "https://services.university.example/";
        public const string SAM_Root_Url = "https://attendance.university.example/toolkit/";
        public const string SAM_API_Root_Url = "https://attendance.university.example/api/v1/";
        public const string Corporate_Root_Url = "https://ws.university.example/corporate/rest/1.0/api/";
        public const string PC_Finder_Root_Url = "https://ws.university.example/pcfinder/rest/3.0/api/";
        public const string RM_Estates_Root_URL = "https://api-alpha.university.example/api/";
        #endregion

        #region Properties
        /// <summary>
        /// Set when a request gets 401 Unauthorized; Run never clears it, so once true it stays
        /// true for this instance and ShouldResetApplication keeps reporting it.
        /// </summary>
        public bool ResetApplication { get; set; }
        /// <summary>
        /// Every read goes through AppSettings.OnServer, so the value read back is whatever that
        /// call returns for the stored field, not always the raw string a subclass assigned.
        /// </summary>
        public string Url { get => AppSettings.OnServer(url); set => url = value; }
        private string url;
        /// <summary>
        /// Reset to false at the start of each Run and set to true on any failure path; Complete
        /// forwards it.
        /// </summary>
        public bool HasError { get; set; }
        /// <summary>
        /// Holds the parsed body; Run does not clear it, so after a failed run it still holds the
        /// result of any earlier successful parse on this instance.
        /// </summary>
        protected T Data { get; set; }

        /// <summary>
        /// Both key properties return an empty string while AppSettings.InTestMode is on and the
        /// stored user key otherwise; subclasses append them to query strings as prk and pk.
        /// </summary>
        public string UserPrivateKey
        {
            get
            {
                if (AppSettings.InTestMode) { return ""; }

                return AppSettings.UserPrivateKey;
            }
        }

        public string UserPublicKey
        {
            get
            {
                if (AppSettings.InTestMode) { return ""; }

                return AppSettings.UserPublicKey;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Exceptions from sending, parsing or the 403 handling are caught and turned into
        /// HasError, so callers must check HasError or the Complete message rather than expect a
        /// throw.
        /// </summary>
        public virtual async Task Run()
        {
            // An artificial wait before each request, taken from AppSettings; GetDataAsync adds
            // its own wait on top of this one.
            await Task.Delay(AppSettings.ForcedDelay);

            // Cleared first so that a failure from an earlier run on a reused instance does not
            // carry into this one.
            HasError = false;

            try
            {
                // In the shown subclasses that override SendRequest, the override assigns Url and
                // then calls its verb base.
                var response = await SendRequest();

                // 403 is checked before the success branch and always ends with HasError true; the
                // body text decides whether anything else happens.
                if (response.StatusCode == HttpStatusCode.Forbidden)
                {
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    using (var sr = new StreamReader(stream))
                    {
                        var reader = sr.ReadToEnd();
                        {
                            // Lowercased so the keyword checks ignore casing; "invalid key" is
                            // tested first, so a body that contains both keywords only logs out.
                            var lower_reader = reader.ToLower();
                            if (lower_reader.Contains("invalid key"))
                            {
                                // The login manager is resolved from the Autofac container at this
                                // point rather than injected, so the container must already be
                                // built.
                                var loginManager = AppContainer.Container.Resolve<ILoginManager>();
                                await loginManager.Logout();
                            }
                            else if (lower_reader.Contains("policy"))
                            {
                                // Only staff get the DPA notice; for other user types a policy 403
                                // is just an error.
                                if (AppSettings.PersonType == UserType.Staff)
                                {
                                    // Broadcasts on the "DPAChanged" key with Encountered403 set,
                                    // leaving the handling to whatever subscribes to DPAMessage.
                                    MessagingCenter.Send<DPAMessage>(new DPAMessage
                                        {
                                            Encountered403 = true
                                 
                                        }, "DPAChanged");
                                }
                                   
                            }

                        }
                    }

                    HasError = true;
                }
                else if (response.IsSuccessStatusCode 
                    || response.StatusCode == HttpStatusCode.NotAcceptable 
                    || response.StatusCode == HttpStatusCode.PartialContent)
                {
                    // 406 Not Acceptable is handled like a success and its body is parsed too; a
                    // body that fails to parse still marks the run as failed.
                    if (!(await IsValidAsync(response)))
                    {
                        HasError = true;
                    }
                }
                else
                {
                    // Any other status, for example 404 or 500, is a plain error.
                    HasError = true;

                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // Only 401 flags the application for reset; a 403 goes through the branch
                        // above and never sets this.
                        ResetApplication = true;
                    }
                }

            }
            catch (ArgumentException)
            {
                //Error
                HasError = true;
            }
            catch (Exception)
            {
                // Covers network failures, the 15-second GET timeout and exceptions from the
                // logout or the message send; none of them is rethrown.
                HasError = true;
            }
            
        }

        /// <summary>
        /// Each verb base implements this by sending to Url with a new HttpClient; concrete
        /// services override it again to set Url first.
        /// </summary>
        public abstract Task<HttpResponseMessage> SendRequest();

        /// <summary>
        /// Call this after Run has finished: it sends whatever HasError and Data hold at that
        /// moment, so an earlier call publishes stale or default values.
        /// </summary>
        public virtual void Complete()
        {
            // The message carries this instance as its service, along with HasError and Data, and
            // is keyed by MessageType.
            MessagingCenter.Send(new ServiceResultMessage<T>(hasError: HasError, data: Data, service: this), MessageType);
        }

        /// <summary>
        /// A new handler on every access with cookies turned off, so no cookie state carries over
        /// between requests; the HttpClient built on it disposes it together with the client.
        /// </summary>
        protected HttpClientHandler HttpHandler => new HttpClientHandler { UseCookies = false };

        /// <summary>
        /// The key Complete uses with MessagingCenter; each live service shown returns one of the
        /// constants above.
        /// </summary>
        public abstract string MessageType { get; }

        /// <summary>
        /// Returns true once the body is stored in Data and false on any read or parse exception,
        /// which Run turns into HasError.
        /// </summary>
        public virtual async Task<bool> IsValidAsync(HttpResponseMessage response)
        {
            try
            {
                // An exact type match: with T as string the body skips JSON and is stored as it
                // is, so a JSON string reply keeps its quotes.
                if (typeof (T) == typeof (string))
                {
                    using (var stream = await response.Content.ReadAsStreamAsync())
                    using (var sr = new StreamReader(stream))
                    {
                        var reader = sr.ReadToEnd();
                        {
                            {

                                Data = (T)Convert.ChangeType(reader, typeof(T));
                                return true;
                            }
                        }
                    }
                }

                // Streams the body into a default Json.NET serializer; a body of JSON null leaves
                // Data null but still returns true.
                using (var stream = await response.Content.ReadAsStreamAsync())
                using (var sr = new StreamReader(stream))
                using (var reader = new JsonTextReader(sr))
                {
                    JsonSerializer serializer = new JsonSerializer();
                    Data = serializer.Deserialize<T>(reader);

                }



                return true;
            }
            catch (Exception ex)
            {
                // Only the message is written to debug output; the exception itself is swallowed.
                Debug.WriteLine(@"				ERROR {0}", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the request and returns Data as object without sending a message or checking
        /// HasError; after a failure it returns whatever Data already held.
        /// </summary>
        public virtual async Task<object> GetDataAsync()
        {
            // Together with the wait at the start of Run, a request made this way waits twice the
            // ForcedDelay before it goes out.
            await Task.Delay(AppSettings.ForcedDelay);
            await Run();
            return Data;
        }

        public bool ShouldResetApplication()
        {
            return ResetApplication;
        }

        public override bool Equals(object other)
        {
            // Two services are equal when they share a runtime type, whatever their Url or state;
            // DPAAcceptService and DPAHasAccessService narrow this further.
            return other.GetType() == this.GetType();
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A hash of the two flags: with ResetApplication false and HasError true, 0*397 ^
                // 1 gives 1.
                return (ResetApplication.GetHashCode()*397) ^ HasError.GetHashCode();
            }
        }
        #endregion
    }
}
