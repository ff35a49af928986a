namespace briviNex.Core.Models.General.YourCourse
{
    using briviNex.Core.Interfaces;
    using briviNex.Core.Models.Entities;
    using static briviNex.Core.Models.Enums;

    /// <summary>
    /// Course search result for the Your Course course search
    /// </summary>
    public class YourCourseCourseSearchResult : BaseEntity, IYourCourseSearchResult
    {
        #region BaseEntity Override

        // Provides a unique for the entity type for use as a cache key
        public override string UniqueRef => this.GetType().Name + "-" + this.Code;

        #endregion
        
        /// <summary>
        /// The course code
        /// </summary>
        public string Code { get; set; }
        
        /// <summary>
        /// The current academic year
        /// </summary>
        public string AcademicYear { get; set; }
        
        /// <summary>
        /// The name of the course
        /// </summary>
        public string Title { get; set; }
        
        /// <summary>
        /// The faculty the course belongs to
        /// </summary>
        public string Faculty { get; set; }
        /// <summary>
        /// This is always Course and has no setter. The cache key above also carries the type name,
        /// so results of different types that share a Code do not collide.
        /// </summary>
        public YourCourseSearchType Type => YourCourseSearchType.Course;
    }
}
