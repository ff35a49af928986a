/*
 * Backs a directory page with three contact lists, personal, faculty and general, and with the
 * flags that decide which list, empty placeholder or error panel is shown. OnAppearing subscribes
 * to result messages, loads each list in turn from the contact managers, then builds the segment
 * titles and picks the visible segment. Later results arrive through the message handlers, which
 * replace a list on the main thread. Each load that runs and each update ends in EvaluateData,
 * which recomputes the error and data flags from all lists together. Guests get no personal list
 * and no My Contacts segment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Akavache;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.Filters;
using briviNex.Core.Models.General;
using Xamarin.Forms;

using static briviNex.Core.Models.Enums;

#pragma warning disable AvoidAsyncVoid // Avoid async void

namespace briviNex.Core.Models.ViewModels
{
    public class DirectoryViewModel: BaseViewModel
    {
        #region Props

        private readonly IPersonalContactManager _personalContactManager;
        private readonly IContactManager _contactManager;

        /// <summary>
        /// Null until the first load, and it stays null for guests because
        /// LoadPersonalContactsAsync returns early for them. Replacing the collection also
        /// re-raises MyContactsListVisible and EmptyListVisible, which are computed from it.
        /// </summary>
        private ObservableCollection<PersonalContact> _personalContacts;
        public ObservableCollection<PersonalContact> PersonalContacts
        {
            get => _personalContacts;
            set
            {
                if (SetField(ref _personalContacts, value))
                {
                    RaisePropertyChanged(nameof(MyContactsListVisible));
                    RaisePropertyChanged(nameof(EmptyListVisible));
                    RaisePropertyChanged(nameof(PersonalContacts));
                }
            }
        }

        /// <summary>
        /// Setting a new collection also re-raises GroupedFacultyContacts, so the grouped form is
        /// rebuilt from the new list. This setter raises nothing for changes made inside the
        /// existing collection.
        /// </summary>
        private ObservableCollection<Contact> _facultyContacts;
        public ObservableCollection<Contact> FacultyContacts
        {
            get => _facultyContacts;
            set
            {
                if (SetField(ref _facultyContacts, value))
                {
                    RaisePropertyChanged(nameof(GroupedFacultyContacts));
                    RaisePropertyChanged(nameof(FacultyListVisible));
                    RaisePropertyChanged(nameof(EmptyFacultyVisible));
                    RaisePropertyChanged(nameof(FacultyContacts));
                }
            }
        }

        private ObservableCollection<Contact> _generalContacts;
        public ObservableCollection<Contact> GeneralContacts
        {
            get => _generalContacts;
            set
            {
                if (SetField(ref _generalContacts, value))
                {
                    RaisePropertyChanged(nameof(GroupedGeneralContacts));
                    RaisePropertyChanged(nameof(GeneralVisible));
                    RaisePropertyChanged(nameof(EmptyGeneralVisible));
                    RaisePropertyChanged(nameof(GeneralContacts));
                }
            }
        }

        /// <summary>
        /// Rebuilt by ToGrouped on every read, so each get yields a new collection. The view learns
        /// of a change only through the notice raised by the FacultyContacts or GeneralContacts
        /// setter.
        /// </summary>
        public ObservableCollection<ContactPointGroup> GroupedFacultyContacts =>
            ToGrouped(FacultyContacts);

        public ObservableCollection<ContactPointGroup> GroupedGeneralContacts =>
            ToGrouped(GeneralContacts);

        private bool _personalContactsVisible;
        public bool PersonalContactsVisible
        {
            get => _personalContactsVisible;
            set
            {
                if (SetField(ref _personalContactsVisible, value))
                    RaisePropertyChanged(nameof(PersonalContactsVisible));
            }
        }
        private bool _facultySegmentVisible;

        public bool FacultySegmentVisible
        {
            get => _facultySegmentVisible;
            set
            {
                if (SetField(ref _facultySegmentVisible, value))
                    RaisePropertyChanged(nameof(FacultySegmentVisible));
            }
        }

        private bool _deptSegmentVisible;

        public bool DeptSegmentVisible
        {
            get => _deptSegmentVisible;
            set
            {
                if (SetField(ref _deptSegmentVisible, value))
                    RaisePropertyChanged(nameof(DeptSegmentVisible));
            }
        }

        private int _segmentedIndex;
        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (SetField(ref _segmentedIndex, value))
                    RaisePropertyChanged(nameof(SegmentedIndex));
            }
        }

        /// <summary>
        /// Segment titles in display order. OnAppearing copies this list before removing entries,
        /// so it keeps all three titles across repeated appearances.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string> {"My Contacts", "Faculties", "Departments"};

        private List<string> _segmentSource;
        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (SetField(ref _segmentSource, value))
                    RaisePropertyChanged(nameof(SegmentSource));
            }
        }

        private bool _isLoggedIn;
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            set
            {
                if (SetField(ref _isLoggedIn, value))
                    RaisePropertyChanged(nameof(IsLoggedIn));
            }
        }

        private bool _isNotLoggedIn;
        public bool IsNotLoggedIn
        {
            get => _isNotLoggedIn;
            set
            {
                if (SetField(ref _isNotLoggedIn, value))
                    RaisePropertyChanged(nameof(IsNotLoggedIn));
            }
        }

        /// <summary>
        /// The three loading flags are copied from the managers' refreshing state after each load
        /// or update. Each setter also re-raises its empty-placeholder flag, because that flag is
        /// false while loading.
        /// </summary>
        private bool _isLoadingMyContacts;
        public bool IsLoadingMyContacts
        {
            get => _isLoadingMyContacts;
            set
            {
                if (SetField(ref _isLoadingMyContacts, value))
                {
                    RaisePropertyChanged(nameof(EmptyListVisible));
                    RaisePropertyChanged(nameof(IsLoadingMyContacts));
                }
            }
        }

        private bool _isLoadingFaculty;
        public bool IsLoadingFaculty
        {
            get => _isLoadingFaculty;
            set
            {
                if (SetField(ref _isLoadingFaculty, value))
                {
                    RaisePropertyChanged(nameof(EmptyFacultyVisible));
                    RaisePropertyChanged(nameof(IsLoadingFaculty));
                }
            }

        }

        private bool _isLoadingDepts;
        public bool IsLoadingDepts
        {
            get => _isLoadingDepts;
            set
            {
                if (SetField(ref _isLoadingDepts, value))
                {
                    RaisePropertyChanged(nameof(EmptyGeneralVisible));
                    RaisePropertyChanged(nameof(IsLoadingDepts));
                }
            }

        }

        private bool _noData;
        public bool NoData
        {
            get => _noData;
            set
            {
                if (SetField(ref _noData, value))
                    RaisePropertyChanged(nameof(NoData));
            }
        }

        private bool _nullData;
        public bool NullData
        {
            get => _nullData;
            set
            {
                if (SetField(ref _nullData, value))
                    RaisePropertyChanged(nameof(NullData));
            }
        }

        private bool _hasData;
        public bool HasData
        {
            get => _hasData;
            set
            {
                if (SetField(ref _hasData, value))
                    RaisePropertyChanged(nameof(HasData));
            }
        }

        private bool _hasError;
        public bool HasError
        {
            get => _hasError;
            set
            {
                if (SetField(ref _hasError, value))
                    RaisePropertyChanged(nameof(HasError));
            }
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (SetField(ref _errorMessage, value))
                    RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        private string _errorSubMessage;
        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set
            {
                if (SetField(ref _errorSubMessage, value))
                    RaisePropertyChanged(nameof(ErrorSubMessage));
            }
        }

        public Command DirectoryMenu_Clicked { get; }
        public Command EmergencyContact_Clicked { get; }

        /// <summary>
        /// A list counts as visible only when it is non-null and non-empty. Its empty placeholder
        /// shows when the list is not visible and not loading, so a null or empty list that is
        /// still refreshing shows neither.
        /// </summary>
        public bool MyContactsListVisible => PersonalContacts != null && PersonalContacts.Any();
        public bool EmptyListVisible => !MyContactsListVisible && !IsLoadingMyContacts;
        public bool FacultyListVisible => FacultyContacts != null && FacultyContacts.Any();
        public bool EmptyFacultyVisible => !FacultyListVisible && !IsLoadingFaculty;
        public bool GeneralVisible => GeneralContacts != null && GeneralContacts.Any();
        public bool EmptyGeneralVisible => !GeneralVisible && !IsLoadingDepts;

        #endregion

        /// <summary>
        /// SegmentSource is still null here, so the queued SetListVisibility matches nothing and
        /// changes no flag unless SegmentSource is set before it runs on the main thread. The menu
        /// command re-runs SetListVisibility for the current SegmentedIndex.
        /// </summary>
        public DirectoryViewModel()
        {
            _contactManager = AppContainer.Container.Resolve<IContactManager>();
            _personalContactManager = AppContainer.Container.Resolve<IPersonalContactManager>();
            DirectoryMenu_Clicked = new Command(SetListVisibility);
            EmergencyContact_Clicked = new Command(CallEmergencyContact);
            SegmentedIndex = 0;
            SetLoggedInVisibility();
            SetListVisibility();
        }

        private void CallEmergencyContact()
        {
            Device.OpenUri(new Uri("tel:01632960123"));
        }

        /// <summary>
        /// Subscribing before the loads means results published while the loads run already reach
        /// the update handlers. The three loads run one after another, each awaited. Segments are
        /// built and visibility chosen only after all three finish, so SegmentSource stays null
        /// until then.
        /// </summary>
        public override async void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<ServiceResultMessage<List<PersonalContact>>>(
                this, 
                "uk.ac.melvorix.services.personalcontacts",
                UpdatePersonalContacts);
            MessagingCenter.Subscribe<ServiceResultMessage<List<Contact>>>(
                this, 
                "uk.ac.melvorix.services.generalcontacts",
                UpdateGeneralContacts);
            MessagingCenter.Subscribe<ServiceResultMessage<List<Contact>>>(
                this,
                "uk.ac.melvorix.services.facultycontacts",
                UpdateFacultyContacts);

            await LoadPersonalContactsAsync();
            await LoadFacultyContactsAsync();
            await LoadGeneralContactsAsync();

            // The list is copied so that removing My Contacts for a guest leaves _segmentOptions
            // intact. A guest then gets Faculties at index 0 and Departments at index 1.
            List<string> segmentOptions = new List<string>(_segmentOptions);

            if (IsNotLoggedIn)
            {
                segmentOptions.Remove("My Contacts");
            }

            SegmentSource = segmentOptions;

            // Logged-in state is read again from AppSettings before visibility is chosen, so a
            // change of user type since construction is reflected.
            SetLoggedInVisibility();
            SetListVisibility();

            AnalyticsHelper.LogPageNavigation("Directory Page");
        }
        /// <summary>
        /// Removes the same three subscriptions, so results published while the page is hidden are
        /// not handled. The next OnAppearing reloads from the managers instead.
        /// </summary>
        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<PersonalContact>>>(
                this,
                "uk.ac.melvorix.services.personalcontacts");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<Contact>>>(
                this,
                "uk.ac.melvorix.services.generalcontacts");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<Contact>>>(
                this,
                "uk.ac.melvorix.services.facultycontacts");
        }

        /// <summary>
        /// Guests skip this load entirely. PersonalContacts and IsLoadingMyContacts keep their
        /// values, and EvaluateData is not called from here.
        /// </summary>
        private async Task LoadPersonalContactsAsync()
        {
            if(AppSettings.PersonType == UserType.Guest)
                return;

            PersonalContacts = new ObservableCollection<PersonalContact>(
                await _personalContactManager.GetData());
            // Read after the await, so the flag shows whether the manager is still refreshing once
            // it has returned data. A true value keeps the empty placeholder hidden until an
            // update message re-reads it.
            IsLoadingMyContacts = _personalContactManager.IsRefreshing;
            EvaluateData();
        }

        private async Task LoadFacultyContactsAsync()
        {
            // The manager result is wrapped as given, without the sorting by Name that
            // UpdateFacultyContacts applies to later results.
            FacultyContacts = new ObservableCollection<Contact>(await _contactManager.GetData(ContactType.Faculty));
            IsLoadingFaculty = _contactManager.IsRefreshingFaculty;
            EvaluateData();
        }
        private async Task LoadGeneralContactsAsync()
        {
            GeneralContacts = new ObservableCollection<Contact>(await _contactManager.GetData(ContactType.General));
            IsLoadingDepts = _contactManager.IsRefreshingGeneral;
            EvaluateData();
        }



        /// <summary>
        /// Runs the update through BeginInvokeOnMainThread, so the bound properties change on the
        /// main thread whichever thread sent the message.
        /// </summary>
        private void UpdatePersonalContacts(ServiceResultMessage<List<PersonalContact>> obj)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // On an error result the current list is kept, but the loading flag and
                // EvaluateData are still refreshed, so a finished refresh clears the loading
                // state. Successful results are sorted by first name, a space, then last name, so
                // two people with the same first name are ordered by last name.
                if (!obj.HasError)
                {
                    PersonalContacts = new ObservableCollection<PersonalContact>(
                        obj.Data.OrderBy(x => x.FirstName + " " + x.LastName));
                }
                IsLoadingMyContacts = _personalContactManager.IsRefreshing;
                EvaluateData();
            });
        }
        private void UpdateGeneralContacts(ServiceResultMessage<List<Contact>> obj)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!obj.HasError)
                {
                    GeneralContacts = new ObservableCollection<Contact>(obj.Data.OrderBy(x => x.Name));
                }
                IsLoadingDepts = _contactManager.IsRefreshingGeneral;
                EvaluateData();
            });
        }
        private void UpdateFacultyContacts(ServiceResultMessage<List<Contact>> obj)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!obj.HasError)
                {
                    FacultyContacts = new ObservableCollection<Contact>(obj.Data.OrderBy(x => x.Name));
                }
                IsLoadingFaculty = _contactManager.IsRefreshingFaculty;
                EvaluateData();
            });
        }

        /// <summary>
        /// Turns each contact into one group titled by its Name that holds its ContactPoints in
        /// order. For example, two contacts with three points and one point give two groups of
        /// sizes three and one. A null list gives an empty collection, which keeps the grouped
        /// properties non-null before the first load.
        /// </summary>
        private static ObservableCollection<ContactPointGroup> ToGrouped(
            IReadOnlyCollection<Contact> contacts)
        {
            ObservableCollection<ContactPointGroup> groupedList = new ObservableCollection<ContactPointGroup>();
            if (contacts == null)
                return groupedList;

            foreach (Contact contact in contacts)
            {
                ContactPointGroup group = new ContactPointGroup(contact.Name);
                foreach (ContactPoint cb in contact.ContactPoints)
                {
                    group.Add(cb);
                }
                groupedList.Add(group);
            }
            return groupedList;
        }

        /// <summary>
        /// Runs on the main thread and maps the selected segment title, not the raw index, to the
        /// three visibility flags, because the title at each index differs between guests and
        /// logged-in users.
        /// </summary>
        private void SetListVisibility()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // Guards against an index past the end of the list, for example index 2 kept from
                // a logged-in layout when a guest list has only two titles. In that case no flag
                // changes.
                if (SegmentSource != null
                    && SegmentedIndex < SegmentSource.Count)
                {
                    switch (SegmentSource[SegmentedIndex])
                    {
                        case "Departments":
                            DeptSegmentVisible = true;
                            PersonalContactsVisible = false;
                            FacultySegmentVisible = false;
                            break;
                        // Setting the index to 0 changes nothing when it is already 0, since My
                        // Contacts is the first title whenever it is present.
                        case "My Contacts":
                            SegmentedIndex = 0;
                            DeptSegmentVisible = false;
                            PersonalContactsVisible = true;
                            FacultySegmentVisible = false;
                            break;
                        case "Faculties":
                            DeptSegmentVisible = false;
                            PersonalContactsVisible = false;
                            FacultySegmentVisible = true;
                            break;
                        // Reached only for a title other than the three above. It falls back to
                        // personal contacts for logged-in users and to faculties for guests.
                        default:
                            DeptSegmentVisible = false;
                            PersonalContactsVisible = AppSettings.PersonType != UserType.Guest;
                            FacultySegmentVisible = AppSettings.PersonType == UserType.Guest;
                            break;
                    }

                }
            });
        }
        /// <summary>
        /// Keeps IsNotLoggedIn the exact inverse of IsLoggedIn. Both come from
        /// AppSettings.PersonType, and any type other than Guest counts as logged in.
        /// </summary>
        private void SetLoggedInVisibility()
        {
            IsLoggedIn = AppSettings.PersonType != UserType.Guest;
            IsNotLoggedIn = !IsLoggedIn;
        }

        /// <summary>
        /// Recomputes the error state from all lists at once, so it must run after any list or
        /// loading flag changes. NullData is set when any list that applies to the user is null.
        /// Only when none is null does NoData become whether every applicable list is empty. Guests
        /// are judged on the faculty and general lists only. Example: logged in with 0 personal, 2
        /// faculty and 0 general contacts gives NullData false and NoData false.
        /// </summary>
        private void EvaluateData()
        {
            if (IsLoggedIn)
            {
                NoData = true;
                NullData = PersonalContacts == null
                           || FacultyContacts == null
                           || GeneralContacts == null;
                if (!NullData)
                {
                    NoData = !PersonalContacts.Any()
                             && !FacultyContacts.Any()
                             && !GeneralContacts.Any();
                }
            }
            else
            {
                NoData = true;
                NullData = FacultyContacts == null
                           || GeneralContacts == null;
                if (!NullData)
                {
                    NoData = !FacultyContacts.Any()
                             && !GeneralContacts.Any();
                }
            }

            // The error panel shows for null or empty data unless all three loading flags are true
            // at once. With faculty still loading but departments done, empty data already counts
            // as an error. For a guest, IsLoadingMyContacts is changed only by
            // UpdatePersonalContacts, since the personal load returns early.
            if ((NullData || NoData) 
                && !(IsLoadingDepts && IsLoadingFaculty && IsLoadingMyContacts))
            {
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // Both message texts are assigned on every call, whether or not HasError is set.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }
    }
}
