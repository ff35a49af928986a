/*
 * Pairs a FeatureType value with the title, icon and automation id passed to the constructor; all
 * four properties remain publicly settable afterwards.
 */
namespace briviNex.Core.Models.General
{
    public class AppFeature
    {
        public Enums.FeatureType Feature { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public string AutomationId { get; set; }

        public AppFeature(Enums.FeatureType feature, string title, string icon, string automationId)
        {
            Feature = feature;
            Title = title;
            Icon = icon;
            AutomationId = automationId;
        }
    }
}
