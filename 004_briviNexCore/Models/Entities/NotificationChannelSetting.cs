/*
 * Bindable setting for one notification channel. Each setter returns early on an unchanged value
 * and otherwise raises PropertyChanged, so bindings refresh only on real changes.
 */
using System;
using System.ComponentModel;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.Entities
{
    public class NotificationChannelSetting : INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target puts NonSerialized on the event's underlying delegate field, so
        /// subscribers are not serialized with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        string id;
        public string Id
        {
            get => id;
            set
            {
                // Ordinal comparison, so a value that differs only in case still counts as a
                // change and raises the event.
                if (string.Equals(id, value, StringComparison.Ordinal))
                    return;

                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        string title;
        public string Title
        {
            get => title;
            set
            {
                if (string.Equals(title, value, StringComparison.Ordinal))
                    return;

                title = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
            }
        }

        bool enabled;
        public bool Enabled
        {
            get => enabled;
            set
            {
                if (enabled == value)
                    return;

                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Enabled)));
            }
        }

        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op; being protected, it
        /// lets derived classes raise the event for their own properties.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
