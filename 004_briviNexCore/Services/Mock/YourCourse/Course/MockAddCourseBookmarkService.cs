/*
 * Bookmarks a course in the mock by loading its detail file by CourseCode, setting Bookmarked,
 * storing it with MockCache.AddedCourse under CourseCode and returning it.
 */
using System;
using System.Threading.Tasks;

using briviNex.Core.Models.Entities.YourCourse;
using briviNex.Core.Services.Interfaces.YourCourse.Course;

namespace briviNex.Core.Services.Mock.YourCourse.Course
{
	public class MockAddCourseBookmarkService : MockBaseService<YourCourseCourse>, IAddCourseBookmarkService
	{
		public string CourseCode { private get; set; }

		public async override Task<YourCourseCourse> LoadMockData()
		{
			var course = await MockDataHelper.GetMockDataSingle<YourCourseCourse>(PrefixFilename($"YourCourse.CourseDetail.{CourseCode}.json"));
			// The stored object and the returned one are the same instance, so setting the flag
			// before caching means both show it.
			course.Bookmarked = true;
			MockCache.AddedCourse(CourseCode, course);

			return course;
		}

		public override string MessageType => "uk.ac.melvorix.ac.service.yourcourse.coursebookmark.add";
	}
}
