/*
 * Shows the detail of one course assignment, with the weighting as a percentage and with blank
 * text fields replaced by a placeholder before display.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Models.ViewModels
{
    public class YourCourseAssignmentDetailViewModel : BaseViewModel
    {
        #region PROPERTIES
        private YourCourseAssignment _assignment;
        public YourCourseAssignment Assignment
        {
            get => _assignment;
            // This setter has no equality check, so both notifications fire on every assignment,
            // including the same value.
            set
            {
                _assignment = value;
                RaisePropertyChanged(() => WeightingDisplay);
                RaisePropertyChanged(() => Assignment);
            }
        }

        /// <summary>
        /// For example, a weighting of 30 gives "30%". A null Assignment gives just "%", because
        /// the null concatenates as empty.
        /// </summary>
        public string WeightingDisplay => Assignment?.Weighting + "%";

        #endregion

        #region CTOR
        public YourCourseAssignmentDetailViewModel()
        { }

        #endregion
        #region METHODS
        public override void OnAppearing()
        {
            base.OnAppearing();

            AnalyticsHelper.LogPageNavigation("Your Course Assignment Detail Page");
        }

        /// <summary>
        /// The placeholders are written into the passed object itself, so any other holder of the
        /// same instance sees "Not added" too.
        /// </summary>
        public void LoadData(YourCourseAssignment assignment)
        {
            Assignment = assignment;

            Assignment.Description = PopulateEmpty(Assignment.Description);
            Assignment.SetDate = PopulateEmpty(Assignment.SetDate);
            Assignment.TimeToComplete = PopulateEmpty(Assignment.TimeToComplete);
        }

        private string PopulateEmpty(string value)
        {
            // Only null and "" are replaced, so whitespace-only text is kept as it is.
            return string.IsNullOrEmpty(value) ? "Not added" : value;
        }
        #endregion
    }
}
