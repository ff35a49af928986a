/*
 * Represents one student's attendance in a session as a bindable object. Each setter ignores a
 * value equal to the current one; otherwise it stores the value and raises PropertyChanged for
 * that property and any derived one, such as UniqueRef, DisplayName or CanDelete.
 * UpdateAttendanceStatus records a user change by stamping HasChangedDate, which turns CanDelete
 * false and lets SAMSession.Synchronise keep the record. AttendanceStatusSetup turns a status name
 * into the icon, colour and visibility shown.
 */
using Plugin.Permissions.Abstractions;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace briviNex.Core.Models.Entities.SAM
{
    public class StudentAttendance : BaseEntity, INotifyPropertyChanged
    {
        public override string UniqueRef { get => SessionRef + "-" + StudentId; }
        string _sessionRef;
        /// <summary>
        /// Setting SessionRef also raises UniqueRef, since that reference is built as
        /// SessionRef-StudentId. SAMSession sets this on every record around caching.
        /// </summary>
        public string SessionRef { get => _sessionRef; set { if (string.Equals(_sessionRef, value, StringComparison.Ordinal)) return; _sessionRef = value;  OnPropertyChanged(new PropertyChangedEventArgs(nameof(UniqueRef))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(SessionRef))); } }
        string _attendanceRef;
        public string AttendanceRef { get => _attendanceRef; set { if (string.Equals(_attendanceRef, value, StringComparison.Ordinal)) return; _attendanceRef = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttendanceRef))); } }
        string _studentId;
        /// <summary>
        /// A new StudentId invalidates UniqueRef and StudentImage, both of which are built from it,
        /// so both are raised before StudentId itself.
        /// </summary>
        public string StudentId { get => _studentId; set { if (string.Equals(_studentId, value, StringComparison.Ordinal)) return; _studentId = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(UniqueRef))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(StudentImage))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(StudentId))); } }
        string _photoImage;
        public string PhotoImage { get => _photoImage; set { if (string.Equals(_photoImage, value, StringComparison.Ordinal)) return; _photoImage = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(PhotoImage))); } }
        string _forename;
        /// <summary>
        /// Forename and Surname both feed DisplayName, so a change to either raises DisplayName
        /// too.
        /// </summary>
        public string Forename { get => _forename; set { if (string.Equals(_forename, value, StringComparison.Ordinal)) return; _forename = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DisplayName))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(Forename))); } }
        string _surname;
        public string Surname { get => _surname; set { if (string.Equals(_surname, value, StringComparison.Ordinal)) return; _surname = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(DisplayName))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(Surname))); } }
        string _attendanceStatus;
        public string AttendanceStatus { get => _attendanceStatus; set { if (string.Equals(_attendanceStatus, value, StringComparison.Ordinal)) return; _attendanceStatus = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttendanceStatus))); } }
        DateTime _hasChangedDate;
        /// <summary>
        /// HasChangedDate drives CanDelete, so a change here raises CanDelete as well; the default
        /// value means there is no pending local edit.
        /// </summary>
        public DateTime HasChangedDate { get => _hasChangedDate; set { if (DateTime.Equals(_hasChangedDate, value)) return; _hasChangedDate = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(CanDelete))); OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasChangedDate))); } }
        /// <summary>
        /// Rebuilt on every read by putting StudentId into the image query.
        /// </summary>
        public string StudentImage { get => $"https://attendance.university.example/toolkit/studentimage?id={StudentId}"; }
        public string DisplayName { get => $"{Forename} {Surname}"; }
        string _attendanceIcon;
        public string AttendanceIcon { get => _attendanceIcon; set { if (string.Equals(_attendanceIcon, value, StringComparison.Ordinal)) return; _attendanceIcon = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttendanceIcon))); } }
        Color _attendanceIconColor;
        public Color AttendanceIconColor { get => _attendanceIconColor; set { if (_attendanceIconColor == value) return; _attendanceIconColor = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttendanceIconColor))); } }
        bool _attendanceIconVisible;
        public bool AttendanceIconVisible { get => _attendanceIconVisible; set { if (_attendanceIconVisible == value) return; _attendanceIconVisible = value; OnPropertyChanged(new PropertyChangedEventArgs(nameof(AttendanceIconVisible))); } }

        /// <summary>
        /// Write-only: assigning a status name sets all three icon properties in one go, and the
        /// status itself is not stored.
        /// </summary>
        public string AttendanceStatusSetup
        {
            set
            {
                switch (value)
                {
                    // Absent is the only case with its own glyph; the other cases share one glyph
                    // and differ only in colour and visibility.
                    case "Absent":
                        AttendanceIcon = "\uE682";
                        AttendanceIconColor = Color.Gray;
                        AttendanceIconVisible = true;
                        break;
                    case "Authorised Absence":
                        AttendanceIcon = "\uE681";
                        AttendanceIconColor = Color.Gray;
                        AttendanceIconVisible = true;
                        break;
                    case "Late":
                        AttendanceIcon = "\uE681";
                        AttendanceIconColor = Color.DarkOrange;
                        AttendanceIconVisible = true;
                        break;
                    case "Not Required":
                        AttendanceIcon = "\uE681";
                        AttendanceIconColor = Color.Gray;
                        AttendanceIconVisible = false;
                        break;
                    // Any other value, including "Present", null or an unknown name, shows the
                    // visible green icon.
                    default:
                        AttendanceIcon = "\uE681";
                        AttendanceIconColor = Color.Green;
                        AttendanceIconVisible = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Compares case-insensitively, so setting "late" over "Late" changes nothing, and both
        /// AttendanceStatus and the argument must be non-null. A real change stamps the local time,
        /// which makes CanDelete false.
        /// </summary>
        public void UpdateAttendanceStatus(string attendanceStatus)
        {
            if (AttendanceStatus.ToLower() != attendanceStatus.ToLower())
            {
                AttendanceStatus = attendanceStatus;
                HasChangedDate = System.DateTime.Now;
            }
        }


        /// <summary>
        /// True only while HasChangedDate is still DateTime.MinValue, meaning no status change has
        /// been recorded. SAMSession uses this to decide whether server data may overwrite or
        /// remove the record.
        /// </summary>
        public override bool CanDelete { get => HasChangedDate == default(DateTime); }
        /// <summary>
        /// Copies every field except SessionRef from the incoming record, including HasChangedDate,
        /// so the pending-change flag follows the source. Each setter raises its own notifications.
        /// </summary>
        public override void Synchronise(BaseEntity entity)
        {
            if (entity is StudentAttendance studentAttendance)
            {
                AttendanceRef = studentAttendance.AttendanceRef;
                StudentId = studentAttendance.StudentId;
                PhotoImage = studentAttendance.PhotoImage;
                Forename = studentAttendance.Forename;
                Surname = studentAttendance.Surname;
                AttendanceStatus = studentAttendance.AttendanceStatus;
                HasChangedDate = studentAttendance.HasChangedDate;
            }
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's backing field, so its subscribers
        /// are not serialized with the record.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional invoke means raising an event with no subscribers does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
