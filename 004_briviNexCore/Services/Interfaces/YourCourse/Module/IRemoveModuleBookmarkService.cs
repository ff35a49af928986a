/*
 * Removes a module bookmark given by ModuleId, Occurrence and PeriodSlot.
 */
namespace briviNex.Core.Services.Interfaces.YourCourse.Module
{
    public interface IRemoveModuleBookmarkService : IBaseService<string>
    {
        string ModuleId { set; }
        string Occurrence { set; }
        string PeriodSlot { set; }
    }
}
