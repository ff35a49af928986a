/*
 * Shows the user's library account: books on loan and any unpaid charges, with an error state when
 * no account data is available. OnAppearing subscribes to the library result message and starts
 * LoadLibraryAsync. Both the first load and later messages set Library, then call
 * EvaluateInterface to recompute the stored flags and texts. OnDisappearing drops the
 * subscription.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities;
using System.Linq;
using System.Collections.Generic;
using System;
using Xamarin.Forms;
using briviNex.Core.Helpers;

namespace briviNex.Core.Models.ViewModels
{
    public class LibraryViewModel : BaseViewModel
    {
        #region Fields 

        private readonly ILibraryManager _libraryManager;

        #endregion

        #region Properties

        Library _Library;
        /// <summary>
        /// LoanListVisible, EmptyListVisible and BooksOnLoan read Library on demand, which is why
        /// this setter raises their keys alongside its own.
        /// </summary>
        public Library Library
        {
            get { return _Library; }
            set
            {
                if (Equals(_Library, value))
                    return;
                _Library = value;
                NotifyPropertyChanged(VmKeys.LoanListVisible);
                NotifyPropertyChanged(VmKeys.EmptyListVisible);
                NotifyPropertyChanged(VmKeys.BooksOnLoan);
                NotifyPropertyChanged(VmKeys.HasLibrary);
                NotifyPropertyChanged(VmKeys.HasError);
                NotifyPropertyChanged(VmKeys.Library);
            }
        }

        public bool LoanListVisible
        {
            // False when Library or its loan list is null, or the list is empty.
            get { return Library?.OnLoaned != null && Library.OnLoaned.Any(); }
        }

        public bool EmptyListVisible
        {
            get { return !LoanListVisible; }
        }

        #endregion

        public LibraryViewModel()
        {
            _libraryManager = AppContainer.Container.Resolve<ILibraryManager>();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<ServiceResultMessage<Library>>(this, "uk.ac.melvorix.services.library", UpdateLibrary);
            LoadLibraryAsync();
            AnalyticsHelper.LogPageNavigation("Library page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<Library>>(this, "uk.ac.melvorix.services.library");
        }

        private async void LoadLibraryAsync()
        {
            Library = await _libraryManager.GetData();
            // Read after the await; while the manager is still refreshing, HasLibrary and HasError
            // both stay false until UpdateLibrary runs.
            IsLoading = _libraryManager.IsRefreshing;
            EvaluateInterface();
        }

        private void UpdateLibrary(ServiceResultMessage<Library> obj)
        {
            if (!obj.HasError)
            {
                Library = obj.Data;
            }
            // A message always ends the loading state, even on error; an error before any data
            // leaves Library null, so the error state shows.
            IsLoading = false;
            EvaluateInterface();
        }

        /// <summary>
        /// Never null: an empty list is created on each read when there is no library or loan list.
        /// </summary>
        public List<LibraryItem> BooksOnLoan => Library?.OnLoaned ?? new List<LibraryItem>();

        /// <summary>
        /// UnPaidCharge is compared as exact text, so only "0.00" means no charges, while e.g. "0"
        /// would count as charges. Charges text is built whenever Library exists, even when
        /// HasCharges is false. HasLibrary and HasError exclude each other and are both false while
        /// loading.
        /// </summary>
        public void EvaluateInterface()
        {
            HasCharges = Library != null && Library.UnPaidCharge != "0.00";
            Charges = Library != null ? $"You have £{Library.UnPaidCharge} in unpaid charges" : "";
            HasLibrary = !IsLoading && Library != null;
            HasError = !IsLoading && Library == null;
            ErrorMessage = HasError ? "Sorry, there was a problem retrieving your library account. If this issue persists, please contact IT support." : "";
        }

        bool _HasCharges;
        public bool HasCharges
        {
            get { return _HasCharges; }
            set
            {
                if (_HasCharges == value)
                    return;
                _HasCharges = value;
                NotifyPropertyChanged(VmKeys.HasCharges);
            }
        }

        string _Charges;
        public string Charges
        {
            get { return _Charges; }
            set
            {
                if (string.Equals(_Charges, value, StringComparison.Ordinal))
                    return;
                _Charges = value;
                NotifyPropertyChanged(VmKeys.Charges);
            }
        }

        bool _HasLibrary;
        public bool HasLibrary
        {
            get { return _HasLibrary; }
            set
            {
                if (_HasLibrary == value)
                    return;
                _HasLibrary = value;
                NotifyPropertyChanged(VmKeys.HasLibrary);
            }
        }

        bool _HasError;
        public bool HasError
        {
            get { return _HasError; }
            set
            {
                if (_HasError == value)
                    return;
                _HasError = value;
                NotifyPropertyChanged(VmKeys.HasError);
            }
        }

        string _ErrorMessage;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
            set
            {
                if (string.Equals(_ErrorMessage, value, StringComparison.Ordinal))
                    return;
                _ErrorMessage = value;
                NotifyPropertyChanged(VmKeys.ErrorMessage);
            }
        }
    }
}
