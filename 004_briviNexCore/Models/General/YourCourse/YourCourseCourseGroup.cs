using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Models.General.YourCourse
{
    /// <summary>
    /// Used to displayed grouped courses by faculty
    /// </summary>
    public class YourCourseCourseGroup : ObservableCollection<YourCourseCourse>
    {
        #region Properties

        private string _name;
        /// <summary>
        /// The faculty name of the faculty in the group
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison means a case-only change notifies. null equals null, so
                // constructing with a null name raises no notification.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Goes through the Name setter, so any notification fires before a handler can be
        /// attached.
        /// </summary>
        public YourCourseCourseGroup(string name)
        {
            Name = name;
        }

        #endregion
    }
}
