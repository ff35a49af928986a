/*
 * Chooses which of three cell templates shows each search result in a list, based on the result's
 * Type. Null items and any type not listed fall back to the course template.
 */
using System;
using briviNex.Core.Interfaces;
using static briviNex.Core.Models.Enums;
using Xamarin.Forms;

namespace briviNex.UI.Views.YourCourse
{
    class ItemTemplate : DataTemplateSelector
    {
        public DataTemplate CourseTemplate { get; set; }
        public DataTemplate ModuleTemplate { get; set; }
        public DataTemplate StudentTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if(item != null)
            {
                // The cast throws InvalidCastException if a non-null item does not implement
                // IYourCourseSearchResult.
                switch (((IYourCourseSearchResult)item).Type)
                {
                    case YourCourseSearchType.Course:
                        return CourseTemplate;
                    case YourCourseSearchType.Module:
                        return ModuleTemplate;
                    case YourCourseSearchType.Student:
                        return StudentTemplate;
                    default:
                        break;
                 }
            }

            // Null items also end here; the result is null if CourseTemplate was never assigned.
            return CourseTemplate;
        }
    }
}
