/*
 * Loads the fixed course list, passing the full data name directly rather than through
 * PrefixFilename, which would build the same string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using briviNex.Core.Models.Entities;
using briviNex.Core.Services.Interfaces;

namespace briviNex.Core.Services.Mock
{
    public class MockMoodleCourseListService : MockBaseService<List<MoodleCourse>>, IMoodleCourseListService
    {
        public override async Task<List<MoodleCourse>> LoadMockData()
        {
            return await MockDataHelper.GetMockData<MoodleCourse>("briviNex.Resources.MockData.MoodleCourseList.json");
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.moodlecourselist";
    }
}
