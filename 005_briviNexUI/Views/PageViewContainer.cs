/*
 * Wraps a Xamarin.Forms Page in a View so that a page can sit inside a layout. The page is
 * supplied through the bindable Content property, which defaults to null and binds one-way.
 */
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class PageViewContainer : View
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create("Content", typeof(Page), typeof(PageViewContainer), default(Page), BindingMode.OneWay);

        public PageViewContainer()
        {
        }
        public Page Content 
        {
            get { return (Page)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }
}
