/*
 * Returns the UWP news template for any non-null item when running on UWP, and the default
 * template otherwise, including for null items.
 */
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    class NewsItemTemplate : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate { get; set; }
        public DataTemplate UwpNewsTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item != null)
            {
                if (Device.RuntimePlatform == "UWP")
                {
                    return UwpNewsTemplate;
                }
                return DefaultTemplate;
            }
            return DefaultTemplate;
        }
    }
}
