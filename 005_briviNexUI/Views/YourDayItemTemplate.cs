/*
 * Picks the row template for YourDayItem entries by their Type. Notice, Empty, Competition,
 * AppUpdate and Library each map to their own template property. Every other type, and a null
 * item, gets DefaultTemplate.
 */
using System;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    class YourDayItemTemplate : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate NoticeTemplate { get; set; }
        public DataTemplate EmptyTemplate { get; set; }
        public DataTemplate LibraryTemplate { get; set; }
        public DataTemplate CompetitionTemplate { get; set; }
        public DataTemplate UpdateTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item != null)
            {
                // Non-null items must be YourDayItem; the direct cast throws InvalidCastException
                // for anything else.
                var type = ((YourDayItem)item).Type;
                if(type == YourDayItemType.Notice)
                {
                    return NoticeTemplate;
                }
                if (type == YourDayItemType.Empty)
                {
                    return EmptyTemplate;
                }
                if (type == YourDayItemType.Competition)
                {
                    return CompetitionTemplate;
                }
                if (type == YourDayItemType.AppUpdate)
                {
                    return UpdateTemplate;
                }
                if (type == YourDayItemType.Library)
                {
                    return LibraryTemplate;
                }

                // Types without a dedicated template, such as Upcoming, end up here.
                return DefaultTemplate;
            }
            return DefaultTemplate;
        }
    }
}
