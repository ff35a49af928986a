/*
 * An observable list of ContactPoint items that also carries a group name, so a grouped list view
 * can show items under a header.
 */
using System;
using System.ComponentModel;

namespace briviNex.Core.Models.General
{
    using System.Collections.ObjectModel;

    using briviNex.Core.Models.Entities;

    public class ContactPointGroup : ObservableCollection<ContactPoint>
    {
        #region Properties

        private string _name;

        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison returns early when the name is unchanged, null to null
                // included; otherwise the collection's own PropertyChanged fires for Name.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        #endregion

        #region Constructor

        public ContactPointGroup(string name)
        {
            this.Name = name;
        }

        #endregion
    }
}
