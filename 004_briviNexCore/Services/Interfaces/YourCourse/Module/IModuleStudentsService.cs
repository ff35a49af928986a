/*
 * Module students service that uses the same ModuleId, Occurrence and PeriodSlot triple as the
 * detail and bookmark services.
 */
using briviNex.Core.Models.Entities.YourCourse;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces.YourCourse.Module
{
    public interface IModuleStudentsService : IBaseService<List<YourCourseModule>>
    {
        string ModuleId { set; }
        string Occurrence { set; }
        string PeriodSlot { set; }
    }
}
