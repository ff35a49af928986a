/*
 * Bookmarks a module identified by ModuleId, Occurrence and PeriodSlot together.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Module
{
    public interface IAddModuleBookmarkService : IBaseService<string>
    {
        string ModuleId { set; }
        string Occurrence { set; }
        string PeriodSlot { set; }
    }
}
