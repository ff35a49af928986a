/*
 * List cell that styles itself from a bound Notice. The Type string picks a square image and an
 * icon glyph. For notices, the Piority string sets the colours, and values "0" and "1" also show a
 * remove button. Tapping that button asks the list's NoticeListViewModel to remove the notice. Any
 * other binding type or Type value leaves the XAML defaults in place.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using briviNex.Core;
using briviNex.Core.Models.Entities;
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using Xamarin.Essentials;

namespace briviNex.UI.Views.Noticeboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeboardCell : ViewCell
    {
        public NoticeboardCell()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext != null)
            {
                // An exact type comparison, so a subclass of Notice is not styled.
                if (BindingContext.GetType() == typeof(Notice))
                {
                    var SelectedItem = (Notice)BindingContext;

                    switch (SelectedItem.Type)
                    {
                        case "news":
                            CircleImage.Source = "bluesquare.jpg";
                            ItemIcon.Text = "\uE045";
                            break;
                        case "event":
                            CircleImage.Source = "greensquare.jpg";
                            ItemIcon.Text = "\uE027";
                            break;
                        case "message":
                            CircleImage.Source = "bluesquare.jpg";
                            ItemIcon.Text = "\uE014";
                            // Only messages replace the subtitle, showing the live time formatted
                            // in the invariant culture.
                            ItemSubTitle.Text = SelectedItem.LiveDateTime.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            break;
                        case "notice":
                            ItemIcon.Text = "\uE01B";
                            // Priorities "0" and "1" get the remove button. "1" also gets a pale
                            // orange background below. "2" instead gets dark text, a stronger
                            // orange background and the red image.
                            if (SelectedItem.Piority == "0" || SelectedItem.Piority == "1")
                            {
                                CircleImage.Source = "orangesquare.jpg";
                                RemoveIconContainer.IsVisible = true;
                                var tapGestureRecognizer = new TapGestureRecognizer();
                                tapGestureRecognizer.Tapped += (sender, e) =>
                                {
                                    // The notice comes from the tapped element's binding context
                                    // at the moment of the tap. The ListView is reached three
                                    // parents up from the remove container.
                                    var noticeSelectedItem = ((Xamarin.Forms.VisualElement)sender).BindingContext as Notice;
                                    var currentListView = ((Xamarin.Forms.VisualElement)sender).Parent.Parent.Parent as ListView;
                                    var viewmodel = currentListView.BindingContext as NoticeListViewModel;
                                    viewmodel.RemoveNotice(noticeSelectedItem, currentListView);
                                };
                                RemoveIconContainer.GestureRecognizers.Add(tapGestureRecognizer);
                            }
                            if (SelectedItem.Piority == "1")
                            {
                                ItemGrid.BackgroundColor = Xamarin.Forms.Color.FromHex("#fde9d2");
                                // This repeats the orange image already set above for this
                                // priority.
                                CircleImage.Source = "orangesquare.jpg";
                            }

                            if (SelectedItem.Piority == "2")
                            {
                                ItemTitle.TextColor = Xamarin.Forms.Color.FromHex("#333");
                                ItemBody.TextColor = Xamarin.Forms.Color.FromHex("#333");
                                ItemGrid.BackgroundColor = Xamarin.Forms.Color.FromHex("#F9B461");
                                CircleImage.Source = "redsquare.jpg";
                            }
                            break;

                    }
                }
            }
        }
    }
}
