/*
 * Shows one attendance session's student list and lets the user set a student's status, open their
 * profile, add students by hand, scan barcodes and toggle beacon broadcasting. The constructor
 * registers the page as the view model's list delegate before loading attendances, so the loaded
 * collection comes back through SetListViewSource. While the page is visible it listens for
 * "ShowAlert" messages from the view model, shows a confirmation and returns the user's answer
 * through the message's callback. A main floating button shows or hides a group of smaller buttons
 * with paired fade and rotate animations.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using MELVORIX.Segmented.Control;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models.Messages;
using briviNex.Core.Models.ViewModels;
using briviNex.UI.Pages.YourCourse;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using System.Threading.Tasks;

namespace briviNex.UI.Pages.SAM
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SessionPage : BaseViewPage<SAMSessionViewModel>, IListViewDelegate<StudentAttendance>
    {
        #region Constructors

        public SessionPage(SAMSession session)
        {
            InitializeComponent();

            // Sets the text shown on the back button of pages pushed from this one.
            NavigationPage.SetBackButtonTitle(this, "Back");


            // Has to come before LoadAttendances, because the loaded list only reaches the UI
            // through this delegate.
            ViewModel.ListDelegate = this;
            ViewModel.LoadAttendances(session.StudentAttendances, session.Session.SessionRef);
            // The format gives day, short month name, two-digit year and 24-hour time of the
            // session start.
            Title = string.Format("{0:dd MMM yy HH:mm}", session.Start);

        }
        #endregion

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribes with this page as subscriber, so the Unsubscribe in OnDisappearing with
            // the same sender type and message name removes it.
            MessagingCenter.Subscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert", async (sender, message) =>
            {
                // Stays false when the message has no Accept text, so a one-button alert always
                // reports false to the callback.
                var result = false;
                if (!String.IsNullOrEmpty(message.Accept))
                    result = await DisplayAlert("Please Confirm", message.Message, message.Accept, "No, Cancel action");
                else
                    await DisplayAlert("Please Confirm", message.Message, "No, Cancel action");

                message.OnCompleted?.Invoke(result);
            });

            // Beacon state is refreshed on every appearance, and again on each main button tap.
            await this.ViewModel.BroadcastChangedBeacon();

            // On appearing, the small buttons open as a hint, stay open for three seconds, then
            // close and are hidden again.
            MainFab_Introduce();
            SmallFabs.IsVisible = true;
            await Task.WhenAll(
                this.SmallFabs.FadeTo(1, 250, Easing.SpringIn),
                this.MainFabOpenIcon.RotateTo(45, 250, Easing.SpringIn));
            await Task.Delay(3000);
            await Task.WhenAll(
                this.SmallFabs.FadeTo(0, 250, Easing.SpringOut),
                this.MainFabOpenIcon.RotateTo(0, 250, Easing.SpringOut));
            SmallFabs.IsVisible = false;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<SAMSessionViewModel, DisplayAlert>(this, "ShowAlert");

        }

        #region List View Delegate
        public void SetListViewSource(ObservableCollection<StudentAttendance> source)
        {
            Device.BeginInvokeOnMainThread(() =>
             {
                 CallListView.ItemsSource = source;
                 // An empty collection hides the list. This runs on the main thread because the
                 // view model may call the delegate from other threads.
                 CallListView.IsVisible = source.Any();
             });
        }

        public bool HasListViewSource
        {
            get
            {
                // True once any source has been assigned, even an empty one.
                return this.CallListView.ItemsSource != null;
            }
        }
        #endregion

        public System.Windows.Input.ICommand TapToSetExtraStatusOptions
        {
            get
            {
                // Each read of this property builds a new Command.
                return new Command(new Action<object>(async (obj) =>
                {

                    // The parameter is the tapped row's item; `as` yields null for anything that
                    // is not a StudentAttendance.
                    var student = obj as StudentAttendance;
                    var attendanceStatusActionState = await DisplayActionSheet(student.DisplayName, "Cancel", null, new string[] { "Present", "Absent", "Late", "Authorised Absence", "Not Required", "Your Course Profile" });

                    // The action sheet returns null when it is dismissed without a choice.
                    if (attendanceStatusActionState == "Cancel" || attendanceStatusActionState == null)
                        return;

                    AnalyticsHelper.LogSAMSEvent("Extra Statuses");


                    // The profile option navigates instead of changing status. Every other option
                    // passes its button label unchanged to UpdateStudent as the status.
                    if (attendanceStatusActionState == "Your Course Profile")
                    {
                        await this.Navigation.PushAsync(new YourCourseStudentProfilePage(new Core.Models.Entities.YourCourse.YourCourseStudent
                        {
                            Id = student.StudentId
                        }));
                    }
                    else
                    {
                        ViewModel.UpdateStudent(student.StudentId.ToString(), attendanceStatusActionState);
                    }
                }));
            }
        }



        #region FAB Methods

        private void MainFab_Introduce()
        {
            // Tooltips show on the first three introductions (stored count 0, 1 and 2). The count
            // is incremented each time, so from the fourth appearance on they stay hidden.
            if (briviNex.Core.Helpers.AppSettings.SAMSFABPromptCount < 3)
            {
                AddStudent_Tooltip.IsVisible = true;
                Camera_Tooltip.IsVisible = true;
                Beacon_Tooltip.IsVisible = true;
                Core.Helpers.AppSettings.SAMSFABPromptCount++;
            }
            else
            {
                AddStudent_Tooltip.IsVisible = false;
                Camera_Tooltip.IsVisible = false;
                Beacon_Tooltip.IsVisible = false;
            }

        }

        async void MainFab_Tapped(object sender, EventArgs e)
        {
            await this.ViewModel.BroadcastChangedBeacon();

            // Opacity serves as the open or closed state. Any value other than exactly 1,
            // including one caught mid-animation, counts as closed and opens the group.
            if (!this.SmallFabs.Opacity.Equals(1))
            {
                this.SmallFabs.IsVisible = true;
                await Task.WhenAll(
                    this.SmallFabs.FadeTo(1, 250, Easing.SpringIn),
                    this.MainFabOpenIcon.RotateTo(45, 250, Easing.SpringIn));
            }
            else
            {
                await Task.WhenAll(
                    this.SmallFabs.FadeTo(0, 250, Easing.SpringOut),
                    this.MainFabOpenIcon.RotateTo(0, 250, Easing.SpringOut));
                this.SmallFabs.IsVisible = false;
            }
        }


        async void ToggleBeacon_Tapped(object sender, EventArgs e)
        {

            if (this.ViewModel.CanBroadcastingBeacon)
            {

                // The view model's icon string also serves as the broadcasting state. If it
                // differs from this glyph value, broadcasting starts; otherwise it stops.
                if (ViewModel.IsBroadcastingBeaconIcon != "\uE602")
                {
                    this.ViewModel.StartBroadcastBeacon();
                }
                else
                {
                    ViewModel.StopBroadcastBeacon();
                }
            }
            else
            {
                // The checks run in this order, so UWP and phone devices always get the
                // "unavailable" message before the Bluetooth-disabled case is tested.
                if (Device.RuntimePlatform == Device.UWP || Device.Idiom.Equals(TargetIdiom.Phone))
                {
                    await DisplayAlert("Unavailable Feature", "Looks like Bluetooth is unavailable on your device. This could be because the device does not support BLE (Bluetooth 4.0+) or simply that Bluetooth is disabled", "OK");
                }
                else if (this.ViewModel.BLESupported && !this.ViewModel.BluetoothOn)
                {
                    await DisplayAlert("Disabled Feature", "Looks like Bluetooth is currently disabled on this device. Enable Bluetooth in order to use this feature", "OK");
                }
                else
                {
                    await DisplayAlert("Unsupported Feature", "Sorry, looks like this device does not support BLE also knows as Bluetooth 4.0+", "OK");
                }
            }
        }


        void AddStudent_Tapped(object sender, EventArgs e)
        {
            AnalyticsHelper.LogSAMSEvent("Manual adding student");

            // The session reference is passed so the search page works against this session.
            this.Navigation.PushAsync(new StudentSearchPage(ViewModel.SessionRef));
        }

        #endregion
        void Camera_Tapped(object sender, EventArgs e)
        {
            // Barcode scanning opens only when the view model reports camera access; otherwise an
            // alert explains why it cannot.
            if (this.ViewModel.CanAccessCamera)
            {
                AnalyticsHelper.LogSAMSEvent("Barcode Scanning");
                Navigation.PushAsync(new BarcodeScanner(ViewModel.SessionRef));
            }
            else
            {
                DisplayAlert("Unsupported Feature", "Sorry, looks like this device does not support camera usage", "OK");
            }
        }


        void AttendanceStatus_Tapped(object sender, EventArgs e)
        {


        }
    }
}
