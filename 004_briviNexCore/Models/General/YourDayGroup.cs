/*
 * An observable list of YourDayItem entries tagged with a YourDayGroupType. Name is not stored but
 * computed from Type each time it is read. AddRange appends a sequence of items by calling Add for
 * each one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

using static briviNex.Core.Models.Enums;

namespace briviNex.Core.Models.General
{
    public class YourDayGroup : ObservableCollection<YourDayItem>
    {
        #region Properties

        /// <summary>
        /// Gets the name for the group based on type
        /// </summary>
        public string Name
        {
            get
            {
                switch (Type)
                {
                    case YourDayGroupType.Alerts:
                        return "Alerts";
                    case YourDayGroupType.Today:
                        return "Today";
                    case YourDayGroupType.Upcoming:
                    // Upcoming and any enum value not listed above both produce "Upcoming".
                    default:
                        return "Upcoming";
                }
            }
        }

        private YourDayGroupType _type;
        public YourDayGroupType Type
        {
            get => _type;
            set
            {
                // Returns early for the same type; otherwise notifications go out for both Name
                // and Type, because Name is computed from Type.
                if (_type == value)
                    return;
                _type = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Type)));
            }
        }

        #endregion

        #region Constructor

        public YourDayGroup(YourDayGroupType type)
        {
            Type = type;
        }

        #endregion

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="items">The your day item list</param>
        public void AddRange(IEnumerable<YourDayItem> items)
        {
            // Each Add raises its own CollectionChanged event, so adding n items gives n
            // notifications; a null sequence makes the foreach throw.
            foreach (YourDayItem item in items)
            {
                this.Add(item);
            }
        }
    }
}
