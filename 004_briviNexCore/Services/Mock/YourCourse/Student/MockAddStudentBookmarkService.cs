/*
 * Loads one student's detail by StudentId, marks it bookmarked, and passes it with its id to the
 * shared cache before returning it.
 */
using System.Threading.Tasks;
using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Student;

namespace briviNex.Core.Services.Mock.YourCourse.Student
{
    public class MockAddStudentBookmarkService : MockBaseService<YourCourseStudent>, IAddStudentBookmarkService
    {
        public string StudentId { private get; set; }

        public override async Task<YourCourseStudent> LoadMockData()
        {
            var student = await MockDataHelper.GetMockDataSingle<YourCourseStudent>(
                PrefixFilename($"YourCourse.StudentDetail.{StudentId}.json"));

            student.Bookmarked = true;

            MockCache.AddedStudent(StudentId, student);
            
            return student;
        }

        public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.studentbookmark.add";
    }
}
