using System;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Enums;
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
                switch (((IYourCourseSearchResult)item).Type)
                {
                    case YourCourseSearchType.COURSE:
                        return CourseTemplate;
                    case YourCourseSearchType.MODULE:
                        return ModuleTemplate;
                    case YourCourseSearchType.STUDENT:
                        return StudentTemplate;
                    default:
                        break;
                 }
            }

            return CourseTemplate;
        }
    }
}
