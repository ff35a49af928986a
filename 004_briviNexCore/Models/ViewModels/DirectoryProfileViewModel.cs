/*
 * Shows one directory user's profile with a Quick Info / Biography segment switch, and lets the
 * user add or remove that person as a personal contact. LoadData starts the profile fetch and
 * OnAppearing starts the personal contact fetch. Each result arrives either from the awaited
 * manager call or from a MessagingCenter message that is subscribed while the page is shown. Every
 * path that updates the profile or the contact list recomputes the loading flag from both managers
 * and calls SetPersonalContactState. That method acts only once both are present, so whichever
 * result finishes last fills in the add/remove button state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class DirectoryProfileViewModel : BaseViewModel
    {
        private readonly IDirectoryProfileManager _directoryProfileManager;
        private readonly IPersonalContactManager _personalContactManager;
        /// <summary>
        /// Copied into SegmentSource on each appearance; the second entry's text must match the
        /// "Biography" case in SetListVisibility for that segment to show the biography.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string> { "Quick Info", "Biography" };

        private UserProfile _directoryProfile;

        public UserProfile DirectoryProfile
        {
            get => _directoryProfile;
            set
            {
                // There is no equality check here, so setting the same profile still notifies;
                // DirectoryProfileImage is notified too because it is computed from this profile.
                _directoryProfile = value;
                OnPropertyChanged(nameof(DirectoryProfileImage));
                OnPropertyChanged();
            }
        }

        private System.Collections.ObjectModel.ObservableCollection<PersonalContact> _personalContacts;

        public System.Collections.ObjectModel.ObservableCollection<PersonalContact> PersonalContacts
        {
            get => _personalContacts;
            set
            {
                if (Equals(_personalContacts, value))
                {
                    return;
                }
                _personalContacts = value;
                OnPropertyChanged();
            }
        }

        private bool _isPersonalContact;

        public bool IsPersonalContact
        {
            get => _isPersonalContact;
            set
            {
                if (_isPersonalContact == value)
                {
                    return;
                }
                _isPersonalContact = value;
                OnPropertyChanged();
            }
        }

        private Command _directoryProfileClicked;

        public Command DirectoryProfile_Clicked
        {
            get => _directoryProfileClicked;
            private set
            {
                if (Equals(_directoryProfileClicked, value))
                {
                    return;
                }
                _directoryProfileClicked = value;
                OnPropertyChanged();
            }
        }

        bool _bioVisible;
        public bool BioVisible
        {
            get => _bioVisible;
            set
            {
                if (_bioVisible == value)
                {
                    return;
                }
                _bioVisible = value;
                OnPropertyChanged();
            }
        }

        bool _infoVisible;
        public bool InfoVisible
        {
            get => _infoVisible;
            set
            {
                if (_infoVisible == value)
                {
                    return;
                }
                _infoVisible = value;
                OnPropertyChanged();
            }
        }

        public string DirectoryProfileImage
        {
            get
            {
                // Appends the stored key pair to the image URL as query parameters; with no
                // profile, the null URL concatenates as empty, giving a string that starts with
                // "?pk=".
                return DirectoryProfile?.ProfileImageUrl + "?pk=" + AppSettings.UserPublicKey + "&prk=" + AppSettings.UserPrivateKey;

            }
        }

        private string _addContact;
        public string AddContact
        {
            get => _addContact;
            set
            {
                if (string.Equals(_addContact, value, StringComparison.Ordinal))
                {
                    return;
                }
                _addContact = value;
                OnPropertyChanged();
            }
        }

        private bool _fabAddVisible;
        public bool FabAddVisible
        {
            get => _fabAddVisible;
            set
            {
                if (_fabAddVisible == value)
                {
                    return;
                }
                _fabAddVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _fabRemoveVisible;
        public bool FabRemoveVisible
        {
            get => _fabRemoveVisible;
            set
            {
                if (_fabRemoveVisible == value)
                {
                    return;
                }
                _fabRemoveVisible = value;
                OnPropertyChanged();
            }
        }

        private int _segmentedIndex;
        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value)
                {
                    return;
                }
                _segmentedIndex = value;
                OnPropertyChanged();
            }
        }

        private List<string> _segmentSource;
        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (Equals(_segmentSource, value))
                {
                    return;
                }
                _segmentSource = value;
                OnPropertyChanged();
            }
        }

        public DirectoryProfileViewModel()
        {
            _directoryProfileManager = AppContainer.Container.Resolve<IDirectoryProfileManager>();
            _personalContactManager = AppContainer.Container.Resolve<IPersonalContactManager>();
            // The command reruns SetListVisibility, so invoking it after SegmentedIndex changes
            // switches the visible panel.
            DirectoryProfile_Clicked = new Command(SetListVisibility);
            // SegmentSource is still null here, so InfoVisible and BioVisible both stay false
            // until OnAppearing sets the segments.
            SetListVisibility();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            // Unsubscribing first clears any profile subscription made earlier, for example by
            // LoadData, before registering again.
            MessagingCenter.Unsubscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.service.directoryprofile");
            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.service.directoryprofile", UpdateProfile);
            MessagingCenter.Subscribe<ServiceResultMessage<List<PersonalContact>>>(this, "uk.ac.melvorix.services.personalcontacts", UpdatePersonalContacts);

            // The load is started without being awaited, so the rest of this method runs before
            // the contacts arrive.
            LoadPersonalContactsAsync();
            SegmentSource = new List<string>(_segmentOptions);
            SetListVisibility(); // the constructor's call came before the segments
            AnalyticsHelper.LogPageNavigation("Directory Profile Page");

        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.service.directoryprofile");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<PersonalContact>>>(this, "uk.ac.melvorix.services.personalcontacts");
        }

        public void LoadData(UserProfile profile)
        {
            if (profile == null) return;
            // A null profile does nothing; otherwise the method subscribes to profile messages and
            // then fetches by the profile's LoginID.
            MessagingCenter.Subscribe<ServiceResultMessage<UserProfile>>(this, "uk.ac.melvorix.service.directoryprofile", UpdateProfile);
            LoadDirectoryProfileAsync(profile.LoginID);
        }

        private async void LoadDirectoryProfileAsync(string userLoginId)
        {
            if (userLoginId == null) return;
            DirectoryProfile = await _directoryProfileManager.GetData(userLoginId);
            // Loading stays true while either manager is still refreshing, since the page needs
            // both the profile and the contact list.
            IsLoading = _directoryProfileManager.IsRefreshing || _personalContactManager.IsRefreshing;
            SetPersonalContactState();
        }


        private void UpdateProfile(ServiceResultMessage<UserProfile> obj)
        {

            // On an error the previous profile is kept, but the loading flag and the contact state
            // are still refreshed.
            if (!obj.HasError)
            {
                DirectoryProfile = obj.Data;
            }
            IsLoading = _directoryProfileManager.IsRefreshing || _personalContactManager.IsRefreshing;
            SetPersonalContactState();
        }

        private async void LoadPersonalContactsAsync()
        {
            // Guests skip the fetch, so PersonalContacts stays null and SetPersonalContactState
            // returns early, leaving the add/remove label and buttons unset.
            if (AppSettings.PersonType == Enums.UserType.Guest) return;
            PersonalContacts = new System.Collections.ObjectModel.ObservableCollection<PersonalContact>(await _personalContactManager.GetData());
            IsLoading = _personalContactManager.IsRefreshing || _directoryProfileManager.IsRefreshing;
            SetPersonalContactState();
        }

        private void UpdatePersonalContacts(ServiceResultMessage<List<PersonalContact>> obj)
        {
            if (!obj.HasError)
            {
                // A successful message replaces the whole collection with a copy of the list it
                // carries.
                PersonalContacts = new System.Collections.ObjectModel.ObservableCollection<PersonalContact>(obj.Data);
            }
            IsLoading = _personalContactManager.IsRefreshing || _directoryProfileManager.IsRefreshing;
            SetPersonalContactState();

        }

        private void SetListVisibility()
        {
            // The bounds check skips the switch when the segments are not loaded or the index is
            // past the end. With the default list, index 0 ("Quick Info") falls to the default
            // branch and shows info, and index 1 shows the biography.
            if (SegmentSource != null && SegmentedIndex < SegmentSource.Count)
                switch (SegmentSource[SegmentedIndex])
                {
                    case "Biography":
                        InfoVisible = false;
                        BioVisible = true;
                        break;
                    default:
                        InfoVisible = true;
                        BioVisible = false;
                        break;
                }
        }

        private void SetPersonalContactState()
        {
            // Returns until both the profile and the contact list are loaded.
            if (DirectoryProfile == null || PersonalContacts == null) return;
            IsPersonalContact = _personalContactManager.IsPersonalContact(PersonalContacts, DirectoryProfile.LoginID);
            // Resets to the add state first, then switches to the remove state only when the
            // manager reports the profile's LoginID as a contact, so the two buttons are never
            // visible together.
            AddContact = "Add Contact";
            FabAddVisible = true;
            FabRemoveVisible = false;

            if (IsPersonalContact)
            {
                AddContact = "Remove Contact";
                FabAddVisible = false;
                FabRemoveVisible = true;
            }
        }

        public void AddRemoveContact()
        {
            // Requires DirectoryProfile to be loaded; the button state is not changed here and
            // updates only when a new contact list or profile is handled.
            _personalContactManager.AddRemoveContact(DirectoryProfile.LoginID);
        }
    }
}
