/*
 * Named observable collection of modules, so a list of modules can be shown as a titled group.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using briviNex.Core.Models.Entities.YourCourse;

namespace briviNex.Core.Models.General.YourCourse
{
    public class YourCourseModuleGroup : ObservableCollection<YourCourseModule>
    {
        string name;
        public string Name
        {
            get => name;
            set
            {
                // An ordinal check skips notifying when the name is unchanged, but a change in
                // case alone still notifies.
                if (string.Equals(name, value, StringComparison.Ordinal))
                    return;

                name = value;
                // Uses ObservableCollection's protected OnPropertyChanged, so the change goes out
                // through the collection's own PropertyChanged event.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public YourCourseModuleGroup(string name)
        {
            Name = name;
        }
    }
}
