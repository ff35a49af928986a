/*
 * Holds one prebuilt PropertyChangedEventArgs for each of 254 property names. Code that raises
 * INotifyPropertyChanged.PropertyChanged can pass a shared instance instead of allocating new
 * argument objects on every notification. Each static readonly field is created once when md is
 * initialised and can then be reused by any caller in the assembly. The string given to each
 * constructor is identical to the field's own name, so md.X stands for a change to a property
 * spelled X. Listeners see only that PropertyName text, and nothing else ties a field to a real
 * property.
 */
using System.ComponentModel;

/// <summary>
/// The class is static, so it cannot be instantiated. It has no access modifier, so it is internal,
/// and its fields are internal too, which keeps the cached arguments inside this assembly. With no
/// namespace declaration it sits in the global namespace, reachable as md from any file. Fields run
/// in alphabetical order ignoring case: FloorsAvailable comes before FMListVisible, and
/// DirectoryProfile_Clicked before DirectoryProfileImage. A new name can be placed by that rule,
/// and a second field with the same string would land beside the first.
/// </summary>
static class md
{
    /// <summary>
    /// PropertyChangedEventArgs exposes PropertyName as read-only, so one instance can go to many
    /// handlers and many raises without any of them altering it. The literal is not written with
    /// nameof. Renaming this field, or the property it names, leaves the text unchanged, so both
    /// must change together or listeners stop matching.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AbsentAttendees = new PropertyChangedEventArgs("AbsentAttendees");

    /// <summary>
    /// AddContact and AddToSession read like actions, but here they are only property-name strings.
    /// A handler that tests PropertyName with == matches only this exact spelling, so "addContact"
    /// or "Add Contact" would not match.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AddContact = new PropertyChangedEventArgs("AddContact");
    
    internal static readonly PropertyChangedEventArgs AddToSession = new PropertyChangedEventArgs("AddToSession");
    
    internal static readonly PropertyChangedEventArgs AllAttendees = new PropertyChangedEventArgs("AllAttendees");

    internal static readonly PropertyChangedEventArgs AllNotices = new PropertyChangedEventArgs("AllNotices");

    /// <summary>
    /// AllToggle, AllToggleColor, AllToggleCommand and AllToggleVisibility are four unrelated
    /// strings that share a prefix. Raising AllToggle notifies only that name. Code that changes
    /// state feeding all four has to raise each one it affects.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AllToggle = new PropertyChangedEventArgs("AllToggle");
    
    internal static readonly PropertyChangedEventArgs AllToggleColor = new PropertyChangedEventArgs("AllToggleColor");
    
    internal static readonly PropertyChangedEventArgs AllToggleCommand = new PropertyChangedEventArgs("AllToggleCommand");

    internal static readonly PropertyChangedEventArgs AllToggleVisibility = new PropertyChangedEventArgs("AllToggleVisibility");

    internal static readonly PropertyChangedEventArgs Appointments = new PropertyChangedEventArgs("Appointments");

    internal static readonly PropertyChangedEventArgs Assignment = new PropertyChangedEventArgs("Assignment");

    /// <summary>
    /// Each field is its own object, so a listener can tell AttendanceIcon, AttendanceIconColor and
    /// AttendanceIconVisible apart by reference, for example with ReferenceEquals(e,
    /// md.AttendanceIcon). That test succeeds only when the sender raised this cached instance; an
    /// args object built with new and the same text fails it, so comparing PropertyName is the
    /// broader test.
    /// </summary>
    internal static readonly PropertyChangedEventArgs AttendanceIcon = new PropertyChangedEventArgs("AttendanceIcon");

    internal static readonly PropertyChangedEventArgs AttendanceIconColor = new PropertyChangedEventArgs("AttendanceIconColor");
   
    internal static readonly PropertyChangedEventArgs AttendanceIconVisible = new PropertyChangedEventArgs("AttendanceIconVisible");

    internal static readonly PropertyChangedEventArgs AttendanceRef = new PropertyChangedEventArgs("AttendanceRef");

    internal static readonly PropertyChangedEventArgs AttendanceStatus = new PropertyChangedEventArgs("AttendanceStatus");

    internal static readonly PropertyChangedEventArgs BioVisible = new PropertyChangedEventArgs("BioVisible");

    internal static readonly PropertyChangedEventArgs Book = new PropertyChangedEventArgs("Book");

    internal static readonly PropertyChangedEventArgs BooksOnLoan = new PropertyChangedEventArgs("BooksOnLoan");

    /// <summary>
    /// BottomBoxColour and StatusColour use the spelling "Colour", while AllToggleColor and
    /// AttendanceIconColor use "Color". Matching is by exact text, so each must sit beside a
    /// property spelled the same way.
    /// </summary>
    internal static readonly PropertyChangedEventArgs BottomBoxColour = new PropertyChangedEventArgs("BottomBoxColour");

    internal static readonly PropertyChangedEventArgs BottomText = new PropertyChangedEventArgs("BottomText");

    internal static readonly PropertyChangedEventArgs BroadcastButtonOpacity = new PropertyChangedEventArgs("BroadcastButtonOpacity");

    internal static readonly PropertyChangedEventArgs Buildings = new PropertyChangedEventArgs("Buildings");

    internal static readonly PropertyChangedEventArgs BuildingsAvailable = new PropertyChangedEventArgs("BuildingsAvailable");

    internal static readonly PropertyChangedEventArgs CalendarControl = new PropertyChangedEventArgs("CalendarControl");

    internal static readonly PropertyChangedEventArgs CallTypeSelectedCommand = new PropertyChangedEventArgs("CallTypeSelectedCommand");

    internal static readonly PropertyChangedEventArgs CampusDetailsList = new PropertyChangedEventArgs("CampusDetailsList");

    /// <summary>
    /// CanBroadcastingBeacon, IsBroadcastingBeaconIcon and BroadcastButtonOpacity are three
    /// separate notifications. A handler watching one learns nothing about the other two.
    /// </summary>
    internal static readonly PropertyChangedEventArgs CanBroadcastingBeacon = new PropertyChangedEventArgs("CanBroadcastingBeacon");

    internal static readonly PropertyChangedEventArgs CanDelete = new PropertyChangedEventArgs("CanDelete");

    internal static readonly PropertyChangedEventArgs Categories = new PropertyChangedEventArgs("Categories");

    /// <summary>
    /// Charges and HasCharges are different names. If HasCharges is worked out from Charges,
    /// raising Charges alone leaves anything bound to HasCharges on its old value until
    /// md.HasCharges is raised as well.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Charges = new PropertyChangedEventArgs("Charges");

    internal static readonly PropertyChangedEventArgs ClosedCalls = new PropertyChangedEventArgs("ClosedCalls");

    internal static readonly PropertyChangedEventArgs Comment = new PropertyChangedEventArgs("Comment");

    internal static readonly PropertyChangedEventArgs ContactDisplay = new PropertyChangedEventArgs("ContactDisplay");

    internal static readonly PropertyChangedEventArgs ContactVisible = new PropertyChangedEventArgs("ContactVisible");

    internal static readonly PropertyChangedEventArgs Course = new PropertyChangedEventArgs("Course");

    internal static readonly PropertyChangedEventArgs CourseListVisible = new PropertyChangedEventArgs("CourseListVisible");

    internal static readonly PropertyChangedEventArgs CoursesSegmentVisible = new PropertyChangedEventArgs("CoursesSegmentVisible");

    internal static readonly PropertyChangedEventArgs CurrentSelection = new PropertyChangedEventArgs("CurrentSelection");

    internal static readonly PropertyChangedEventArgs CurrentSessionsVisible = new PropertyChangedEventArgs("CurrentSessionsVisible");

    internal static readonly PropertyChangedEventArgs Dashboard = new PropertyChangedEventArgs("Dashboard");

    internal static readonly PropertyChangedEventArgs DeptSegmentVisible = new PropertyChangedEventArgs("DeptSegmentVisible");

    internal static readonly PropertyChangedEventArgs Description = new PropertyChangedEventArgs("Description");

    internal static readonly PropertyChangedEventArgs DirectoryProfile = new PropertyChangedEventArgs("DirectoryProfile");

    /// <summary>
    /// The underscore is part of the string. A property named DirectoryProfileClicked would not
    /// match md.DirectoryProfile_Clicked, and neither name matches DirectoryProfile or
    /// DirectoryProfileImage.
    /// </summary>
    internal static readonly PropertyChangedEventArgs DirectoryProfile_Clicked = new PropertyChangedEventArgs("DirectoryProfile_Clicked");

    internal static readonly PropertyChangedEventArgs DirectoryProfileImage = new PropertyChangedEventArgs("DirectoryProfileImage");

    internal static readonly PropertyChangedEventArgs DisplayName = new PropertyChangedEventArgs("DisplayName");

    internal static readonly PropertyChangedEventArgs Email = new PropertyChangedEventArgs("Email");

    /// <summary>
    /// From here to EmptyTweetsVisible there are 16 Empty…Visible names. Fourteen of them have a
    /// plain counterpart elsewhere in the class, such as EmptyCourseListVisible and
    /// CourseListVisible, or EmptyTweetsVisible and TweetsVisible. EmptyFacultyVisible and
    /// EmptyListVisible have none. Each pair is two separate strings, so flipping both flags takes
    /// two raises, one for each name.
    /// </summary>
    internal static readonly PropertyChangedEventArgs EmptyCourseListVisible = new PropertyChangedEventArgs("EmptyCourseListVisible");

    internal static readonly PropertyChangedEventArgs EmptyCurrentSessionsVisible = new PropertyChangedEventArgs("EmptyCurrentSessionsVisible");

    internal static readonly PropertyChangedEventArgs EmptyFacultyVisible = new PropertyChangedEventArgs("EmptyFacultyVisible");

    internal static readonly PropertyChangedEventArgs EmptyFMListVisible = new PropertyChangedEventArgs("EmptyFMListVisible");

    internal static readonly PropertyChangedEventArgs EmptyGeneralVisible = new PropertyChangedEventArgs("EmptyGeneralVisible");

    internal static readonly PropertyChangedEventArgs EmptyIAskListVisible = new PropertyChangedEventArgs("EmptyIAskListVisible");

    internal static readonly PropertyChangedEventArgs EmptyLinksVisible = new PropertyChangedEventArgs("EmptyLinksVisible");

    internal static readonly PropertyChangedEventArgs EmptyListVisible = new PropertyChangedEventArgs("EmptyListVisible");

    internal static readonly PropertyChangedEventArgs EmptyLocationsVisible = new PropertyChangedEventArgs("EmptyLocationsVisible");

    internal static readonly PropertyChangedEventArgs EmptyModuleListVisible = new PropertyChangedEventArgs("EmptyModuleListVisible");

    internal static readonly PropertyChangedEventArgs EmptyNoticeListVisible = new PropertyChangedEventArgs("EmptyNoticeListVisible");

    internal static readonly PropertyChangedEventArgs EmptyPastSessionsVisible = new PropertyChangedEventArgs("EmptyPastSessionsVisible");

    internal static readonly PropertyChangedEventArgs EmptyPrintVisible = new PropertyChangedEventArgs("EmptyPrintVisible");

    internal static readonly PropertyChangedEventArgs EmptySearchResultsVisible = new PropertyChangedEventArgs("EmptySearchResultsVisible");

    internal static readonly PropertyChangedEventArgs EmptySessionListVisible = new PropertyChangedEventArgs("EmptySessionListVisible");

    internal static readonly PropertyChangedEventArgs EmptyStudentListVisible = new PropertyChangedEventArgs("EmptyStudentListVisible");

    internal static readonly PropertyChangedEventArgs EmptyTweetsVisible = new PropertyChangedEventArgs("EmptyTweetsVisible");

    /// <summary>
    /// Every field is assigned by md's static initialiser, which the runtime runs once per
    /// application domain. Concurrent first reads therefore share one object per name, and because
    /// static fields are roots, all 254 instances stay alive for the rest of the process.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Enabled = new PropertyChangedEventArgs("Enabled");

    internal static readonly PropertyChangedEventArgs EndDate = new PropertyChangedEventArgs("EndDate");

    internal static readonly PropertyChangedEventArgs Enquiry = new PropertyChangedEventArgs("Enquiry");

    /// <summary>
    /// ErrorMessage, ErrorMsg and ErrorSubMessage are three distinct names; ErrorMsg is not an
    /// alias of ErrorMessage. Raising the wrong one notifies a name that a listener may not be
    /// watching.
    /// </summary>
    internal static readonly PropertyChangedEventArgs ErrorMessage = new PropertyChangedEventArgs("ErrorMessage");
    
    internal static readonly PropertyChangedEventArgs ErrorMsg = new PropertyChangedEventArgs("ErrorMsg");
    
    internal static readonly PropertyChangedEventArgs ErrorSubMessage = new PropertyChangedEventArgs("ErrorSubMessage");

    /// <summary>
    /// Event and Events differ by one letter and are separate notifications. EventDisplayLocation,
    /// EventDisplayTime and EventNotices are further names with no link to either.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Event = new PropertyChangedEventArgs("Event");

    internal static readonly PropertyChangedEventArgs EventDisplayLocation = new PropertyChangedEventArgs("EventDisplayLocation");

    internal static readonly PropertyChangedEventArgs EventDisplayTime = new PropertyChangedEventArgs("EventDisplayTime");

    internal static readonly PropertyChangedEventArgs EventNotices = new PropertyChangedEventArgs("EventNotices");
    
    internal static readonly PropertyChangedEventArgs Events = new PropertyChangedEventArgs("Events");
    
    internal static readonly PropertyChangedEventArgs FabAddVisible = new PropertyChangedEventArgs("FabAddVisible");
    
    internal static readonly PropertyChangedEventArgs FabRemoveVisible = new PropertyChangedEventArgs("FabRemoveVisible");
    
    internal static readonly PropertyChangedEventArgs FacultyContacts = new PropertyChangedEventArgs("FacultyContacts");
    
    internal static readonly PropertyChangedEventArgs FacultyListVisible = new PropertyChangedEventArgs("FacultyListVisible");
    
    internal static readonly PropertyChangedEventArgs FacultySegmentVisible = new PropertyChangedEventArgs("FacultySegmentVisible");
    
    internal static readonly PropertyChangedEventArgs FaultsAvailable = new PropertyChangedEventArgs("FaultsAvailable");

    internal static readonly PropertyChangedEventArgs FeedNotices = new PropertyChangedEventArgs("FeedNotices");
    
    internal static readonly PropertyChangedEventArgs Floors = new PropertyChangedEventArgs("Floors");
    
    internal static readonly PropertyChangedEventArgs FloorsAvailable = new PropertyChangedEventArgs("FloorsAvailable");

    internal static readonly PropertyChangedEventArgs FMListVisible = new PropertyChangedEventArgs("FMListVisible");

    /// <summary>
    /// Forename, Surname and DisplayName are independent. Changing Forename does not refresh
    /// anything bound to DisplayName unless md.DisplayName is raised too.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Forename = new PropertyChangedEventArgs("Forename");

    internal static readonly PropertyChangedEventArgs GeneralContacts = new PropertyChangedEventArgs("GeneralContacts");

    internal static readonly PropertyChangedEventArgs GeneralVisible = new PropertyChangedEventArgs("GeneralVisible");

    internal static readonly PropertyChangedEventArgs GroupedCourses = new PropertyChangedEventArgs("GroupedCourses");

    internal static readonly PropertyChangedEventArgs GroupedFacultyContacts = new PropertyChangedEventArgs("GroupedFacultyContacts");

    internal static readonly PropertyChangedEventArgs GroupedGeneralContacts = new PropertyChangedEventArgs("GroupedGeneralContacts");

    internal static readonly PropertyChangedEventArgs GroupedYourDayFeed = new PropertyChangedEventArgs("GroupedYourDayFeed");

    internal static readonly PropertyChangedEventArgs HasAttendanceInLastTwoWeeks = new PropertyChangedEventArgs("HasAttendanceInLastTwoWeeks");

    internal static readonly PropertyChangedEventArgs HasAttendanceInYear = new PropertyChangedEventArgs("HasAttendanceInYear");

    internal static readonly PropertyChangedEventArgs HasChangedDate = new PropertyChangedEventArgs("HasChangedDate");

    internal static readonly PropertyChangedEventArgs HasCharges = new PropertyChangedEventArgs("HasCharges");

    internal static readonly PropertyChangedEventArgs HasCourses = new PropertyChangedEventArgs("HasCourses");

    /// <summary>
    /// HasData, NoData and NullData are three independent names, as are HasModules and
    /// HasNoModules. If they come from the same state, each affected name must be raised, or one
    /// flag can show the new state while its counterpart shows the old.
    /// </summary>
    internal static readonly PropertyChangedEventArgs HasData = new PropertyChangedEventArgs("HasData");

    internal static readonly PropertyChangedEventArgs HasError = new PropertyChangedEventArgs("HasError");

    internal static readonly PropertyChangedEventArgs HasImage = new PropertyChangedEventArgs("HasImage");

    internal static readonly PropertyChangedEventArgs HasItems = new PropertyChangedEventArgs("HasItems");

    internal static readonly PropertyChangedEventArgs HasLastAttendance = new PropertyChangedEventArgs("HasLastAttendance");

    internal static readonly PropertyChangedEventArgs HasLeader = new PropertyChangedEventArgs("HasLeader");

    internal static readonly PropertyChangedEventArgs HasLibrary = new PropertyChangedEventArgs("HasLibrary");

    internal static readonly PropertyChangedEventArgs HasLocation = new PropertyChangedEventArgs("HasLocation");

    internal static readonly PropertyChangedEventArgs HasModules = new PropertyChangedEventArgs("HasModules");

    internal static readonly PropertyChangedEventArgs HasNoModules = new PropertyChangedEventArgs("HasNoModules");

    internal static readonly PropertyChangedEventArgs HasSearched = new PropertyChangedEventArgs("HasSearched");

    internal static readonly PropertyChangedEventArgs HasStudentFilterOptions = new PropertyChangedEventArgs("HasStudentFilterOptions");

    internal static readonly PropertyChangedEventArgs HasSubItems = new PropertyChangedEventArgs("HasSubItems");

    internal static readonly PropertyChangedEventArgs HasTitle = new PropertyChangedEventArgs("HasTitle");

    internal static readonly PropertyChangedEventArgs Heading = new PropertyChangedEventArgs("Heading");

    internal static readonly PropertyChangedEventArgs IAskListVisible = new PropertyChangedEventArgs("IAskListVisible");

    internal static readonly PropertyChangedEventArgs Id = new PropertyChangedEventArgs("Id");

    internal static readonly PropertyChangedEventArgs ImageMissing = new PropertyChangedEventArgs("ImageMissing");

    internal static readonly PropertyChangedEventArgs InfoVisible = new PropertyChangedEventArgs("InfoVisible");

    internal static readonly PropertyChangedEventArgs IsBroadcastingBeaconIcon = new PropertyChangedEventArgs("IsBroadcastingBeaconIcon");

    /// <summary>
    /// IsLoading has five longer relatives: IsLoadingDepts, IsLoadingFaculty, IsLoadingLinks,
    /// IsLoadingMyContacts and IsLoadingPrint. A handler that checks for "IsLoading" with == is not
    /// triggered by any of them, because equality is on the whole string, not a prefix.
    /// </summary>
    internal static readonly PropertyChangedEventArgs IsLoading = new PropertyChangedEventArgs("IsLoading");

    internal static readonly PropertyChangedEventArgs IsLoadingDepts = new PropertyChangedEventArgs("IsLoadingDepts");

    internal static readonly PropertyChangedEventArgs IsLoadingFaculty = new PropertyChangedEventArgs("IsLoadingFaculty");

    internal static readonly PropertyChangedEventArgs IsLoadingLinks = new PropertyChangedEventArgs("IsLoadingLinks");

    internal static readonly PropertyChangedEventArgs IsLoadingMyContacts = new PropertyChangedEventArgs("IsLoadingMyContacts");

    internal static readonly PropertyChangedEventArgs IsLoadingPrint = new PropertyChangedEventArgs("IsLoadingPrint");

    /// <summary>
    /// IsLoggedIn and IsNotLoggedIn are separate strings. Raising one does not notify listeners of
    /// the other, even when one is just the negation of the other.
    /// </summary>
    internal static readonly PropertyChangedEventArgs IsLoggedIn = new PropertyChangedEventArgs("IsLoggedIn");

    internal static readonly PropertyChangedEventArgs IsNotLoggedIn = new PropertyChangedEventArgs("IsNotLoggedIn");

    internal static readonly PropertyChangedEventArgs IsPersonalContact = new PropertyChangedEventArgs("IsPersonalContact");

    internal static readonly PropertyChangedEventArgs IsRefreshing = new PropertyChangedEventArgs("IsRefreshing");

    internal static readonly PropertyChangedEventArgs IsSuccessfulScan = new PropertyChangedEventArgs("IsSuccessfulScan");

    internal static readonly PropertyChangedEventArgs IsValid = new PropertyChangedEventArgs("IsValid");

    /// <summary>
    /// Raising Items says the property may now return a different value. It is not a
    /// collection-change event: adding to or removing from the same collection object is reported
    /// only by that collection's own notifications, if it has any.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Items = new PropertyChangedEventArgs("Items");

    internal static readonly PropertyChangedEventArgs LastAttendanceDate = new PropertyChangedEventArgs("LastAttendanceDate");

    internal static readonly PropertyChangedEventArgs Library = new PropertyChangedEventArgs("Library");

    internal static readonly PropertyChangedEventArgs LibraryNotifications = new PropertyChangedEventArgs("LibraryNotifications");

    internal static readonly PropertyChangedEventArgs LibraryNotificationsEnabled = new PropertyChangedEventArgs("LibraryNotificationsEnabled");

    internal static readonly PropertyChangedEventArgs Links = new PropertyChangedEventArgs("Links");

    internal static readonly PropertyChangedEventArgs LinksSegmentVisible = new PropertyChangedEventArgs("LinksSegmentVisible");

    internal static readonly PropertyChangedEventArgs LinksVisible = new PropertyChangedEventArgs("LinksVisible");

    internal static readonly PropertyChangedEventArgs ListDelegate = new PropertyChangedEventArgs("ListDelegate");

    internal static readonly PropertyChangedEventArgs ListTotal = new PropertyChangedEventArgs("ListTotal");
    
    internal static readonly PropertyChangedEventArgs LoanListVisible = new PropertyChangedEventArgs("LoanListVisible");
    
    internal static readonly PropertyChangedEventArgs LocationsVisible = new PropertyChangedEventArgs("LocationsVisible");
    
    /// <summary>
    /// For command-valued names such as LoginCommand and LogOutCommand, a raise makes listeners
    /// that re-read the property pick up whatever object the getter now returns.
    /// </summary>
    internal static readonly PropertyChangedEventArgs LoginCommand = new PropertyChangedEventArgs("LoginCommand");
    
    internal static readonly PropertyChangedEventArgs LoginSuccess = new PropertyChangedEventArgs("LoginSuccess");
    
    internal static readonly PropertyChangedEventArgs LogOutCommand = new PropertyChangedEventArgs("LogOutCommand");
    
    internal static readonly PropertyChangedEventArgs MapPins = new PropertyChangedEventArgs("MapPins");

    internal static readonly PropertyChangedEventArgs Markup = new PropertyChangedEventArgs("Markup");

    internal static readonly PropertyChangedEventArgs Module = new PropertyChangedEventArgs("Module");

    internal static readonly PropertyChangedEventArgs ModuleLeader = new PropertyChangedEventArgs("ModuleLeader");

    internal static readonly PropertyChangedEventArgs ModuleListVisible = new PropertyChangedEventArgs("ModuleListVisible");

    internal static readonly PropertyChangedEventArgs Modules = new PropertyChangedEventArgs("Modules");

    internal static readonly PropertyChangedEventArgs ModulesSegmentVisible = new PropertyChangedEventArgs("ModulesSegmentVisible");

    internal static readonly PropertyChangedEventArgs MyContactsListVisible = new PropertyChangedEventArgs("MyContactsListVisible");

    /// <summary>
    /// Short, common names like Name, Id, Title and Type may be raised by objects of different
    /// classes using this same instance. PropertyName does not say which object changed, so a
    /// handler attached to several objects needs the sender argument to tell them apart.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Name = new PropertyChangedEventArgs("Name");

    internal static readonly PropertyChangedEventArgs News = new PropertyChangedEventArgs("News");

    internal static readonly PropertyChangedEventArgs NewsListVisible = new PropertyChangedEventArgs("NewsListVisible");

    internal static readonly PropertyChangedEventArgs NewsNotices = new PropertyChangedEventArgs("NewsNotices");

    internal static readonly PropertyChangedEventArgs NoData = new PropertyChangedEventArgs("NoData");

    internal static readonly PropertyChangedEventArgs NoticeListVisible = new PropertyChangedEventArgs("NoticeListVisible");

    internal static readonly PropertyChangedEventArgs Notices = new PropertyChangedEventArgs("Notices");

    internal static readonly PropertyChangedEventArgs NoticeType = new PropertyChangedEventArgs("NoticeType");

    internal static readonly PropertyChangedEventArgs NoticeTypeClass = new PropertyChangedEventArgs("NoticeTypeClass");

    internal static readonly PropertyChangedEventArgs NotificationChannelSettings = new PropertyChangedEventArgs("NotificationChannelSettings");
    
    internal static readonly PropertyChangedEventArgs NotificationSettingsCommand = new PropertyChangedEventArgs("NotificationSettingsCommand");

    internal static readonly PropertyChangedEventArgs NullData = new PropertyChangedEventArgs("NullData");

    internal static readonly PropertyChangedEventArgs OpenCalls = new PropertyChangedEventArgs("OpenCalls");

    internal static readonly PropertyChangedEventArgs PageTitle = new PropertyChangedEventArgs("PageTitle");

    /// <summary>
    /// The args object carries only the text "Password" and never the value. A handler that wants
    /// the new value must read it from the sender.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Password = new PropertyChangedEventArgs("Password");

    internal static readonly PropertyChangedEventArgs PastSessions = new PropertyChangedEventArgs("PastSessions");

    internal static readonly PropertyChangedEventArgs PastSessionsVisible = new PropertyChangedEventArgs("PastSessionsVisible");

    internal static readonly PropertyChangedEventArgs PersonalContacts = new PropertyChangedEventArgs("PersonalContacts");

    internal static readonly PropertyChangedEventArgs PersonalContactsVisible = new PropertyChangedEventArgs("PersonalContactsVisible");

    internal static readonly PropertyChangedEventArgs PhotoImage = new PropertyChangedEventArgs("PhotoImage");

    internal static readonly PropertyChangedEventArgs PresentAttendees = new PropertyChangedEventArgs("PresentAttendees");

    internal static readonly PropertyChangedEventArgs PrintData = new PropertyChangedEventArgs("PrintData");

    internal static readonly PropertyChangedEventArgs PrintSegmentVisible = new PropertyChangedEventArgs("PrintSegmentVisible");

    internal static readonly PropertyChangedEventArgs PrintVisible = new PropertyChangedEventArgs("PrintVisible");

    internal static readonly PropertyChangedEventArgs ProfileSegmentClicked = new PropertyChangedEventArgs("ProfileSegmentClicked");

    internal static readonly PropertyChangedEventArgs ProgrammeLeader = new PropertyChangedEventArgs("ProgrammeLeader");

    internal static readonly PropertyChangedEventArgs PushNotificationMasterSetting = new PropertyChangedEventArgs("PushNotificationMasterSetting");

    internal static readonly PropertyChangedEventArgs Query = new PropertyChangedEventArgs("Query");
    
    internal static readonly PropertyChangedEventArgs RefreshCommand = new PropertyChangedEventArgs("RefreshCommand");
    
    internal static readonly PropertyChangedEventArgs Rooms = new PropertyChangedEventArgs("Rooms");
    
    internal static readonly PropertyChangedEventArgs RoomsAvailable = new PropertyChangedEventArgs("RoomsAvailable");
    
    internal static readonly PropertyChangedEventArgs ScrollViewDelegate = new PropertyChangedEventArgs("ScrollViewDelegate");

    internal static readonly PropertyChangedEventArgs SearchBy = new PropertyChangedEventArgs("SearchBy");

    internal static readonly PropertyChangedEventArgs SearchCommand = new PropertyChangedEventArgs("SearchCommand");

    internal static readonly PropertyChangedEventArgs SearchResults = new PropertyChangedEventArgs("SearchResults");

    internal static readonly PropertyChangedEventArgs SearchResultsVisible = new PropertyChangedEventArgs("SearchResultsVisible");
    
    /// <summary>
    /// SegmentedIndex is listed before SegmentSource because "segmente" sorts before "segments"
    /// with case ignored. This is the ordering rule from the top of the class applied to a
    /// near-match.
    /// </summary>
    internal static readonly PropertyChangedEventArgs SegmentedIndex = new PropertyChangedEventArgs("SegmentedIndex");

    internal static readonly PropertyChangedEventArgs SegmentSource = new PropertyChangedEventArgs("SegmentSource");

    internal static readonly PropertyChangedEventArgs SelectedAttendance = new PropertyChangedEventArgs("SelectedAttendance");

    /// <summary>
    /// SelectedBuilding, SelectedFloor, SelectedRoom, SelectedSite and SiteAndBuildingSelected are
    /// independent. A change to SelectedSite that also alters SiteAndBuildingSelected must raise
    /// both names.
    /// </summary>
    internal static readonly PropertyChangedEventArgs SelectedBuilding = new PropertyChangedEventArgs("SelectedBuilding");

    internal static readonly PropertyChangedEventArgs SelectedCampusDetail = new PropertyChangedEventArgs("SelectedCampusDetail");

    internal static readonly PropertyChangedEventArgs SelectedCategory = new PropertyChangedEventArgs("SelectedCategory");
    
    internal static readonly PropertyChangedEventArgs SelectedFloor = new PropertyChangedEventArgs("SelectedFloor");
    
    internal static readonly PropertyChangedEventArgs SelectedItem = new PropertyChangedEventArgs("SelectedItem");

    internal static readonly PropertyChangedEventArgs SelectedListSource = new PropertyChangedEventArgs("SelectedListSource");

    internal static readonly PropertyChangedEventArgs SelectedOccurrence = new PropertyChangedEventArgs("SelectedOccurrence");

    internal static readonly PropertyChangedEventArgs SelectedRoom = new PropertyChangedEventArgs("SelectedRoom");

    internal static readonly PropertyChangedEventArgs SelectedSite = new PropertyChangedEventArgs("SelectedSite");

    internal static readonly PropertyChangedEventArgs SelectedYear = new PropertyChangedEventArgs("SelectedYear");

    internal static readonly PropertyChangedEventArgs SessionListVisible = new PropertyChangedEventArgs("SessionListVisible");

    internal static readonly PropertyChangedEventArgs SessionRef = new PropertyChangedEventArgs("SessionRef");

    internal static readonly PropertyChangedEventArgs Sessions = new PropertyChangedEventArgs("Sessions");

    internal static readonly PropertyChangedEventArgs ShouldShowUpgradeNag = new PropertyChangedEventArgs("ShouldShowUpgradeNag");

    internal static readonly PropertyChangedEventArgs ShowChannelList = new PropertyChangedEventArgs("ShowChannelList");

    internal static readonly PropertyChangedEventArgs ShowCourseFilters = new PropertyChangedEventArgs("ShowCourseFilters");

    internal static readonly PropertyChangedEventArgs ShowError = new PropertyChangedEventArgs("ShowError");

    internal static readonly PropertyChangedEventArgs ShowModulesLoading = new PropertyChangedEventArgs("ShowModulesLoading");

    internal static readonly PropertyChangedEventArgs ShowNoResultsMsg = new PropertyChangedEventArgs("ShowNoResultsMsg");
    
    /// <summary>
    /// ShowValidation, ValidationText and IsValid are three notifications. A listener updating a
    /// message from ValidationText is not told when IsValid changes unless that name is raised
    /// separately.
    /// </summary>
    internal static readonly PropertyChangedEventArgs ShowValidation = new PropertyChangedEventArgs("ShowValidation");
    
    internal static readonly PropertyChangedEventArgs SiteAndBuildingSelected = new PropertyChangedEventArgs("SiteAndBuildingSelected");
    
    internal static readonly PropertyChangedEventArgs SiteData = new PropertyChangedEventArgs("SiteData");
    
    internal static readonly PropertyChangedEventArgs Sites = new PropertyChangedEventArgs("Sites");

    internal static readonly PropertyChangedEventArgs StaffIsVisible = new PropertyChangedEventArgs("StaffIsVisible");

    internal static readonly PropertyChangedEventArgs StartDate = new PropertyChangedEventArgs("StartDate");

    internal static readonly PropertyChangedEventArgs StatusColour = new PropertyChangedEventArgs("StatusColour");

    internal static readonly PropertyChangedEventArgs StatusTitle = new PropertyChangedEventArgs("StatusTitle");

    /// <summary>
    /// Student, StudentId, StudentImage, StudentIsVisible, StudentListVisible, Students and
    /// StudentsSegmentVisible share a stem, but each is compared as a whole string. None of them
    /// stands in for another.
    /// </summary>
    internal static readonly PropertyChangedEventArgs Student = new PropertyChangedEventArgs("Student");

    internal static readonly PropertyChangedEventArgs StudentCountLabel = new PropertyChangedEventArgs("StudentCountLabel");

    internal static readonly PropertyChangedEventArgs StudentId = new PropertyChangedEventArgs("StudentId");

    internal static readonly PropertyChangedEventArgs StudentImage = new PropertyChangedEventArgs("StudentImage");
    
    internal static readonly PropertyChangedEventArgs StudentIsVisible = new PropertyChangedEventArgs("StudentIsVisible");
    
    internal static readonly PropertyChangedEventArgs StudentListVisible = new PropertyChangedEventArgs("StudentListVisible");
    
    internal static readonly PropertyChangedEventArgs Students = new PropertyChangedEventArgs("Students");

    internal static readonly PropertyChangedEventArgs StudentsSegmentVisible = new PropertyChangedEventArgs("StudentsSegmentVisible");

    internal static readonly PropertyChangedEventArgs SubmitFormCommand = new PropertyChangedEventArgs("SubmitFormCommand");

    internal static readonly PropertyChangedEventArgs Surname = new PropertyChangedEventArgs("Surname");

    internal static readonly PropertyChangedEventArgs Telephone = new PropertyChangedEventArgs("Telephone");

    internal static readonly PropertyChangedEventArgs ThumbnailUrl = new PropertyChangedEventArgs("ThumbnailUrl");
    
    internal static readonly PropertyChangedEventArgs Title = new PropertyChangedEventArgs("Title");
    
    /// <summary>
    /// ToastMessage, ToastMessageTranslationY and ToastPage are separate. A raise of ToastMessage
    /// tells listeners nothing about ToastMessageTranslationY.
    /// </summary>
    internal static readonly PropertyChangedEventArgs ToastMessage = new PropertyChangedEventArgs("ToastMessage");
    
    internal static readonly PropertyChangedEventArgs ToastMessageTranslationY = new PropertyChangedEventArgs("ToastMessageTranslationY");
    
    internal static readonly PropertyChangedEventArgs ToastPage = new PropertyChangedEventArgs("ToastPage");
    
    internal static readonly PropertyChangedEventArgs TopText = new PropertyChangedEventArgs("TopText");
    
    /// <summary>
    /// TotalText, ListTotal and StudentCountLabel are unrelated names here. A count shown through
    /// more than one of them needs a raise for each.
    /// </summary>
    internal static readonly PropertyChangedEventArgs TotalText = new PropertyChangedEventArgs("TotalText");
    
    internal static readonly PropertyChangedEventArgs TransportMode = new PropertyChangedEventArgs("TransportMode");
    
    internal static readonly PropertyChangedEventArgs TransportSelectedCommand = new PropertyChangedEventArgs("TransportSelectedCommand");
    
    internal static readonly PropertyChangedEventArgs Tweets = new PropertyChangedEventArgs("Tweets");
    
    internal static readonly PropertyChangedEventArgs TweetsVisible = new PropertyChangedEventArgs("TweetsVisible");

    /// <summary>
    /// Outside md this is reached as md.Type, so it does not collide with System.Type. The field
    /// holds only the text "Type".
    /// </summary>
    internal static readonly PropertyChangedEventArgs Type = new PropertyChangedEventArgs("Type");

    internal static readonly PropertyChangedEventArgs UniqueRef = new PropertyChangedEventArgs("UniqueRef");

    internal static readonly PropertyChangedEventArgs UpcomingSessions = new PropertyChangedEventArgs("UpcomingSessions");

    internal static readonly PropertyChangedEventArgs Username = new PropertyChangedEventArgs("Username");

    internal static readonly PropertyChangedEventArgs UserProfile = new PropertyChangedEventArgs("UserProfile");

    internal static readonly PropertyChangedEventArgs UserProfileImage = new PropertyChangedEventArgs("UserProfileImage");

    internal static readonly PropertyChangedEventArgs ValidationText = new PropertyChangedEventArgs("ValidationText");
    
    /// <summary>
    /// ViewDistance, ViewLatitude and ViewLongitude are raised one at a time. A handler run for the
    /// first raise can read the sender before the others are sent. For example, after ViewLatitude
    /// it may see the new latitude alongside the old longitude and distance.
    /// </summary>
    internal static readonly PropertyChangedEventArgs ViewDistance = new PropertyChangedEventArgs("ViewDistance");
    
    internal static readonly PropertyChangedEventArgs ViewLatitude = new PropertyChangedEventArgs("ViewLatitude");
    
    internal static readonly PropertyChangedEventArgs ViewLongitude = new PropertyChangedEventArgs("ViewLongitude");
    
    internal static readonly PropertyChangedEventArgs WebView = new PropertyChangedEventArgs("WebView");

    internal static readonly PropertyChangedEventArgs WeightingDisplay = new PropertyChangedEventArgs("WeightingDisplay");

    /// <summary>
    /// YourDay is the last of the 254 entries and ends the alphabetical run. A name that sorts
    /// after it goes below this line, and GroupedYourDayFeed sits under G by the same rule.
    /// </summary>
    internal static readonly PropertyChangedEventArgs YourDay = new PropertyChangedEventArgs("YourDay");
}
