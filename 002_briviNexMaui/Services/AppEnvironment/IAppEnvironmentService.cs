/*
 * Collects the app's feature services behind one interface: notices, news, timetable, course,
 * contact, version and others. Callers reach every one of them through a single object instead of
 * taking each separately. All the properties are get-only, and the one method takes a flag named
 * for mock services and returns nothing.
 */
using briviNex.Maui.Services.AppStart;
using briviNex.Maui.Services.News;
using briviNex.Maui.Services.Noticeboard;
using briviNex.Maui.Services.PcFinder;
using briviNex.Maui.Services.YourDay;
using briviNex.Maui.Services.TimeTable;
using briviNex.Maui.Services.Library;
using briviNex.Maui.Services.Profile;
using briviNex.Maui.Services.Links;
using briviNex.Maui.Services.YourCourse;
using briviNex.Maui.Services.PersonalContact;
using briviNex.Maui.Services.Directory;
using briviNex.Maui.Services.AppVersioning;

namespace briviNex.Maui.Services.AppEnvironment;

public interface IAppEnvironmentService
{
    IAppStartService AppStartService { get; }
    INoticeboardService NoticeboardService { get; }
    INewsService NewsService { get; }
    IPcFinderService PcFinderService { get; }
    IYourDayService YourDayService { get; }
    ITimeTableService TimeTableService { get; }
    ILibraryService LibraryService { get; }
    IUserProfileService UserProfileService { get; }
    ILinksService LinksService { get; }
    IYourCourseDashboardService YourCourseDashboardService { get; }
    IYourCourseCourseService YourCourseCourseService { get; }
    IYourCourseModuleService YourCourseModuleService { get; }
    IYourCourseStudentService YourCourseStudentService { get; }
    IPersonalContactService PersonalContactService { get; }
    IDirectorySearchService DirectorySearchService { get; }
    IDPAService DPAService { get; }
    IAppVersionService AppVersionService { get; }
    /// <summary>
    /// Returns void, so any switch it makes can only show through the properties above, and a
    /// caller still holding an earlier reference would not see it.
    /// </summary>
    void UpdateDependencies(bool useMockServices);
}
