/*
 * An observable list of MoodleCourse items with a group name, so a grouped list can show courses
 * under that name as a header.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General
{
    public class MoodleCourseGroup : ObservableCollection<MoodleCourse>
    {
        #region Properties

        private string _name;
        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison skips the change event for an identical name, null to null
                // included; any other change raises the collection's PropertyChanged for Name.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        #endregion

        #region Constructor

        public MoodleCourseGroup(string name)
        {
            Name = name;
        }

        #endregion
    }
}
