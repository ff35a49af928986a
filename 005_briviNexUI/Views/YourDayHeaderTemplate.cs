/*
 * Picks the header template for a grouped list. A YourDayGroup item is matched by its Type to
 * TodayTemplate, UpcomingTemplate or AlertTemplate. Any other group type falls back to
 * DefaultTemplate, and so do null items and items that are not groups.
 */
using System;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    class YourDayHeaderTemplate : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate AlertTemplate { get; set; }
        public DataTemplate TodayTemplate { get; set; }
        public DataTemplate UpcomingTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item != null)
            {
                // The as cast yields null for other item types instead of throwing, so those items
                // reach the final DefaultTemplate return.
                var group = item as YourDayGroup;
                if (group != null)
                {
                    var type = group.Type;
                    if (type == YourDayGroupType.Today)
                    {
                        return TodayTemplate;
                    }
                    else if (type == YourDayGroupType.Upcoming)
                    {
                        return UpcomingTemplate;
                    }
                    else if (type == YourDayGroupType.Alerts)
                    {
                        return AlertTemplate;
                    }
                    else
                    {
                        return DefaultTemplate;
                    }
                }
            }
            return DefaultTemplate;
        }
    }
}
