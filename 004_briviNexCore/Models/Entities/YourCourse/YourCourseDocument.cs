namespace briviNex.Core.Models.Entities.YourCourse
{
    public class YourCourseDocument : BaseEntity
    {
        /// <summary>
        /// Keyed by Ref only; the Title can change freely.
        /// </summary>
        public override string UniqueRef => GetType().Name + "-" + Ref;
        
        /// <summary>
        /// Presence Document Reference, can open this document within the presence App.
        /// </summary>
        public string Ref { get; set; }

        /// <summary>
        /// Title of Ref File
        /// </summary>
        public string Title { get; set; }
    }
}
