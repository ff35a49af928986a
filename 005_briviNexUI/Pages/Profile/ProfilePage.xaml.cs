/*
 * Drives a profile page whose main computed element is a leave bar: its column width is set to the
 * share of remaining leave out of taken plus remaining leave. The bar is recomputed when the page
 * appears, when the page is resized, and when a profile service result without an error arrives.
 * OnAppearing attaches those two triggers and OnDisappearing detaches them, so the pair must stay
 * balanced. Taps on a link or the email address hand a URI to the device. Two static builders make
 * list cell templates that bind to Title, or to JobName and Time.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using FFImageLoading.Forms;

namespace briviNex.UI.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : BaseViewPage<UserProfileViewModel>
    {
        private Label Name;
        private Label JobTitle;
        private Label Email;
        private Label Phone;
        private Grid LeaveGrid;
        private ColumnDefinition LeaveBar;
        private Label LeaveBarText;
        private MELVORIX.Segmented.Control.SegmentedControl SegmentedControl;
        private ContentView LinksList;
        private ContentView PrintList;

        public ProfilePage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
          
            // Subscribing here and unsubscribing in OnDisappearing keeps a single handler
            // registered, however many times the page appears.
            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile", UpdateProfile);
            SizeChanged += PageOnSizeChanged;
            // The first recompute waits half a second. If the grid still has no width by then, the
            // size-changed handler recomputes once layout happens.
            await Task.Delay(500);
            LeaveBarWidth();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            SizeChanged -= PageOnSizeChanged;
            MessagingCenter.Unsubscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.services.userprofile");
        }

        private void PageOnSizeChanged(object sender, EventArgs eventArgs)
        {
            LeaveBarWidth();
        }

        private void MyLinks_OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var link = e.Item as Link;
            Device.OpenUri(new Uri(link.Url));
        }

        private void Email_OnItemTapped(object sender, EventArgs e)
        {
            var email = ViewModel.UserProfile.Email;
            Device.OpenUri(new Uri($"mailto:{email}"));
        }

        /// <summary>
        /// Messages that carry an error leave the bar unchanged. Otherwise the bar is recomputed
        /// from the view model's profile, not from the message payload.
        /// </summary>
        private void UpdateProfile(ServiceResultMessage<UserProfile> obj)
        {
            if (!obj.HasError)
            {
                LeaveBarWidth();
            }
        }

        /// <summary>
        /// Does nothing until the view model holds a profile. The figures are parsed on the calling
        /// thread, and only the view updates are marshalled to the main thread.
        /// </summary>
        public void LeaveBarWidth()
        {
            var profile = ViewModel.UserProfile;
            if (profile != null)
            {
                var percentTaken = 0d; //percentage of leave remaining
                var leaveTaken = 0d; //amount of leave taken
                var leaveRemains = 0d; //leave remains
                var leaveText = "Annual leave left: ";
                // A unit of "D" in either case selects the day figures, and any other value
                // selects the hour figures. Values that fail to parse stay at 0.
                if (profile.LeaveTakenIn.ToUpper() == "D")
                {
                    double.TryParse(profile.LeaveTaken, out leaveTaken);
                    double.TryParse(profile.LeaveRemains, out leaveRemains);
                    leaveText += profile.LeaveRemains + " days";
                }
                else
                {
                    double.TryParse(profile.LeaveTakenHrs, out leaveTaken);
                    double.TryParse(profile.LeaveRemainingHrs, out leaveRemains);
                    leaveText += profile.LeaveRemainingHrs + " hours";
                }

                // Example: 5 taken and 15 remaining give 15 / 20 * 100 = 75. A total of 0 gives 0
                // instead of dividing by zero.
                percentTaken = leaveTaken + leaveRemains > 0 ? leaveRemains / (leaveTaken + leaveRemains) * 100 : 0;
               
                Device.BeginInvokeOnMainThread(() =>
                {
                    var width = LeaveGrid.Width;
                    // An element reports a width of -1 before layout, so this check skips updates
                    // until the grid has been measured. Continuing the example, a 200-unit grid at
                    // 75 gives a 150-unit bar.
                    if (width >= 0)
                    {
                        LeaveBar.Width = width / 100 * percentTaken;
                        LeaveBarText.Text = leaveText;
                    }
                });
                
            }
        }

        /// <summary>
        /// Each generated cell shows the item's Title above a one-unit grey separator line.
        /// </summary>
        private static DataTemplate CreateLinkTemplate()
        {
            return new DataTemplate(() =>
            {
                var title = new Label
                {
                    TextColor = Color.FromHex("#444444"),
                    Margin = new Thickness(10, 10, 5, 5),
                    AutomationId = "t-mylink"
                };
                title.SetBinding(Label.TextProperty, "Title");

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    Color = Color.FromHex("#CCCCCC"),
                    AutomationId = "t-viewbox"
                };

                var layout = new StackLayout
                {
                    AutomationId = "t-stacklayout",
                    Children = { title, separator }
                };

                return new ViewCell
                {
                    AutomationId = "t-viewcell",
                    View = layout
                };
            });
        }

        /// <summary>
        /// Each generated cell stacks JobName over a smaller, lighter Time label, followed by a
        /// separator line.
        /// </summary>
        private static DataTemplate CreatePrintHistoryTemplate()
        {
            return new DataTemplate(() =>
            {
                var jobName = new Label
                {
                    TextColor = Color.FromHex("#444444"),
                    Margin = new Thickness(10, 10, 0, 0),
                    AutomationId = "t-printhistory"
                };
                jobName.SetBinding(Label.TextProperty, "JobName");

                var time = new Label
                {
                    TextColor = Color.FromHex("#999999"),
                    FontSize = 12,
                    Margin = new Thickness(10, 2, 5, 5)
                };
                time.SetBinding(Label.TextProperty, "Time");

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    Color = Color.FromHex("#CCCCCC")
                };

                var layout = new StackLayout
                {
                    Children = { jobName, time, separator }
                };

                return new ViewCell
                {
                    View = layout
                };
            });
        }
    }
}
