/*
 * Code-behind for a timetable calendar page. The constructor seeds the view model's start date,
 * hands it the calendar and this page as the toast host, and wires calendar events: taps open
 * detail pages or leave month view, view-mode changes set the segmented index, and display-date
 * changes update both the view model and a remembered date. OnSizeAllocated switches layout by
 * orientation, restoring the remembered date in portrait or snapping to the Monday of the
 * displayed week in landscape. LoadingToastIn and LoadingToastOut animate the view model's toast
 * offset.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MELVORIX.Segmented.Control;
using FFImageLoading.Forms;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.ViewModels;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Telerik.XamarinForms.Input.RadCalendar;

namespace briviNex.UI.Pages.TimeTable
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeTablePage : BaseViewPage<TimeTableViewModel>, ILoadToastPage
    {
        /// <summary>
        /// Date restored when the page returns to portrait. The constructor overwrites this initial
        /// value, and DisplayDateChanged replaces it only when the new date falls after the Monday
        /// of the previous display date.
        /// </summary>
        private DateTime _userSelectedDisplayDate = new DateTime(2000, 1, 1);
        /// <summary>
        /// Offset the toast slides to: -40 on UWP phones and -58 everywhere else.
        /// </summary>
        public int ToastInFinalPos = 
                Device.RuntimePlatform == Device.UWP && Device.Idiom == TargetIdiom.Phone ? -40 : -58;

        public TimeTablePage(DateTime? eventDate = null) : base()
        {
            InitializeComponent();
            // A null eventDate falls back to today.
            ViewModel.StartDate = eventDate ?? DateTime.Today;

            ViewModel.ToastPage = this;

            ViewModel.CalendarControl = CalendarControl;
            CalendarControl.DisplayDate = ViewModel.StartDate;
            _userSelectedDisplayDate = ViewModel.StartDate;

            CalendarControl.NativeControlLoaded += async (sender, e) => 
            {
                try
                {
                    // Waits 500 ms after the native control loads and then scrolls. Any exception
                    // from the scroll is swallowed.
                    await Task.Delay(500);
                    // The target is the time of day minus 30 minutes: at 14:10 this scrolls to
                    // 13:40.
                    CalendarControl.ScrollTimeIntoView(DateTime.Now - DateTime.Today.AddMinutes(30));
                }
                catch (Exception e1)
                {
                    return;
                }
            };

            CalendarControl.AppointmentTapped += (sender, e) =>
            {
                var appointment = e.Appointment as TimeTableAppointment;

                // If the appointment is not a TimeTableAppointment, the detail page receives a
                // null event.
                Navigation.PushAsync(new TimeTableDetailPage(appointment?.Event));
            };

            CalendarControl.CellTapped += fromMonthToDay;
            
            CalendarControl.DisplayDateChanged += (sender, e) =>
            {
                var newDate = (DateTime)e.NewValue;
                // Compares against the Monday of the previous date. If the previous date is
                // Wednesday the 10th, that Monday is the 8th, so a new date of the 9th is still
                // remembered.
                var oldDate = GetPreviousMonday((DateTime)e.PreviousValue);

                if (newDate > oldDate)
                {
                    _userSelectedDisplayDate = newDate;
                }

                ViewModel.StartDate = newDate;
            };

            CalendarControl.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(CalendarControl.ViewMode))
                {
                    // Day maps to index 0, Week and MultiDay map to 1, and Month or any other mode
                    // maps to 2.
                    switch (CalendarControl.ViewMode)
                    {
                        case CalendarViewMode.Day:
                            ViewModel.SegmentedIndex = 0;
                            break;
                        case CalendarViewMode.Week:
                        case CalendarViewMode.MultiDay:
                            ViewModel.SegmentedIndex = 1;
                            break;
                        case CalendarViewMode.Month:
                            ViewModel.SegmentedIndex = 2;
                            break;
                        default:
                            ViewModel.SegmentedIndex = 2;
                            break;
                    }

                    try {
                        CalendarControl.ScrollTimeIntoView(DateTime.Now - DateTime.Today.AddMinutes(30));
                    }
                    catch (Exception e1)
                    {
                        return;
                    }
                }
            };
        }


        public void LoadingToastIn()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Animates the offset from 0 to ToastInFinalPos over 200 ms at a 14 ms frame rate.
                new Animation(i => ViewModel.ToastMessageTranslationY = i, 0, ToastInFinalPos).Commit(this, "ToastIn", 14, 200, null,
                                                                                (v, c) =>
                                                                                {
                                                                                });
            });
        }

        public void LoadingToastOut()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Keeps the toast visible for 4 seconds, then animates from the current offset
                // back to 0.
                await Task.Delay(4000);
                new Animation(o => ViewModel.ToastMessageTranslationY = o, ViewModel.ToastMessageTranslationY, 0).Commit(this, "ToastOut", 14, 200, null,
                                                                                (v1, c1) =>
                                                                                {

                                                                                });
            });
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Portrait applies only when width is less than height, so a square size takes the
            // landscape branch.
            if (width < height)
            {
                NavigationPage.SetHasNavigationBar(this, true);
                SegmentedControl.IsVisible = true;

                CalendarControl.MultiDayViewSettings.VisibleDays = 3;
                CalendarControl.DisplayDate = _userSelectedDisplayDate;
            }
            else
            {
                NavigationPage.SetHasNavigationBar(this, false);
                SegmentedControl.IsVisible = false;

                CalendarControl.MultiDayViewSettings.VisibleDays = 5;
                // Landscape shows five days starting on the Monday of the current display date's
                // week.
                var dateTime = GetPreviousMonday(CalendarControl.DisplayDate);
                CalendarControl.DisplayDate = dateTime;
            }
        }

        private DateTime GetPreviousMonday(DateTime theDate)
        {
            // Counts the days since Monday. For Sunday (0) this gives (7+0-1)%7=6, and for
            // Wednesday (3) it gives 2. The time part is dropped from the result.
            int diff = (7 + (int)theDate.DayOfWeek - 1) % 7;
            return theDate.AddDays(-1 * diff).Date;
        }
        

        private void fromMonthToDay(object sender, CalendarCell e)
        {
            if (CalendarControl.ViewMode == CalendarViewMode.Month)
            {
                // Only acts in Month view. The selected date is null when the cell is not a day
                // cell, and the display date then falls back to today.
                CalendarControl.TrySetViewMode(CalendarViewMode.MultiDay, false);
                CalendarControl.SelectedDate = (e as CalendarDayCell)?.Date;
                CalendarControl.DisplayDate = (e as CalendarDayCell)?.Date ?? DateTime.Today;
            }
        }

    }
}
