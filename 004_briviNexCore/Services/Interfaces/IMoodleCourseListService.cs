/*
 * Binds IBaseService to a List of MoodleCourse and adds nothing.
 */
using briviNex.Core.Models.Entities;
using System.Collections.Generic;

namespace briviNex.Core.Services.Interfaces
{
    public interface IMoodleCourseListService : IBaseService<List<MoodleCourse>>
    {
    }
}
