/*
 * Module detail service, where a module is identified by the triple of ModuleId, Occurrence and
 * PeriodSlot.
 */
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Services.Interfaces.YourCourse.Module
{
    public interface IModuleDetailService : IBaseService<YourCourseModule>
    {
        string ModuleId { set; }
        string Occurrence { set; }
        string PeriodSlot { set; }
    }
}
