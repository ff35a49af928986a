/*
 * Chooses which of two help sections a page shows from the logged-in person's type each time the
 * page appears, and logs the page view.
 */
using briviNex.Core.Helpers;

namespace briviNex.Core.Models.ViewModels
{
    public class HelpViewModel : BaseViewModel
    {
        private bool _staffIsVisible;
        private bool _studentIsVisible;

        public bool StaffIsVisible
        {
            get => _staffIsVisible;
            set
            {
                if (_staffIsVisible == value) return;
                _staffIsVisible = value;
                OnPropertyChanged(nameof(StaffIsVisible));
            }
        }

        public bool StudentIsVisible
        {
            get => _studentIsVisible;
            set
            {
                if (_studentIsVisible == value) return;
                _studentIsVisible = value;
                OnPropertyChanged(nameof(StudentIsVisible));
            }
        }

        public HelpViewModel()
        {
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            SetLoginTypeVisibility();

            AnalyticsHelper.LogPageNavigation("Help Page");
        }

        private void SetLoginTypeVisibility()
        {
            // The two flags are always set opposite to each other. A Staff person type gets
            // StaffIsVisible false and StudentIsVisible true, and any other type gets the reverse.
            if (AppSettings.PersonType == Enums.UserType.Staff)
            {
                StaffIsVisible = false;
                StudentIsVisible = true;
            }
            else
            {
                StaffIsVisible = true;
                StudentIsVisible = false;
            }
        }
    }
}
