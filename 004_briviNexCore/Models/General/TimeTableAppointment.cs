using Telerik.XamarinForms.Input;

using briviNex.Core.Models.Entities;

namespace briviNex.Core.Models.General
{
    public class TimeTableAppointment : Appointment
    {
        #region Properties

        private TimetableEvent _appointmentEvent;
        /// <summary>
        /// Gets or sets the local storage model (Additional properties such as location are not available with telerik)
        /// </summary>
        public TimetableEvent Event
        {
            get => _appointmentEvent;
            set
            {
                // Equality goes through the event's own Equals, so assigning an equal instance
                // keeps the old one and raises no change.
                if (Equals(_appointmentEvent, value))
                    return;
                _appointmentEvent = value;
                OnPropertyChanged();
            }
        }

        #endregion
    }
}
