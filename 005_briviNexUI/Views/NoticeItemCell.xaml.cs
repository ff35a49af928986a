/*
 * Code-behind for a notice cell built from XAML. It stretches the Content element to the cell's
 * width whenever the cell resizes. When the bound item is a YourDayItem, it colours the cell by
 * that item's Piority.
 */
using System;
using briviNex.Core.Models.General;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeItemCell : ViewCell
    {
        public NoticeItemCell()
        {
            InitializeComponent();

            // Fix for a bug that makes text labels not stretch the full width. 
            this.View.SizeChanged += View_SizeChanged;
        }

        /// <summary>
        /// Runs on every size change of the root view and copies its width into Content's
        /// WidthRequest. For example, a 360-wide row gives Content a WidthRequest of 360.
        /// </summary>
        private void View_SizeChanged(object sender, EventArgs e)
        {
           if(this.Content != null)
           {
                this.Content.WidthRequest = this.View.Width;
           }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // This is an exact type match, so a subclass of YourDayItem, any other type or a null
            // context leaves the colours unchanged.
            if (BindingContext != null && BindingContext.GetType() == typeof(YourDayItem))
            {
                YourDayItem i = (YourDayItem)BindingContext;

                if (i.Piority == 2)
                {
                    this.View.BackgroundColor = Color.FromHex("#cc0000");
                    Content.TextColor = Color.White;
                    Title.TextColor = Color.White;
                }
                else 
                {
                    // Any Piority other than 2 gets the pale background and dark Content text.
                    this.View.BackgroundColor = Color.FromHex("#fde9d2");
                    Content.TextColor = Color.FromHex("#444");
                }
            }
        }
    }
}
