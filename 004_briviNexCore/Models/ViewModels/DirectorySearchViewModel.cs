/*
 * Runs a staff directory search. SearchCommand clears the previous error text and asks the search
 * manager to search for Query. The results come back later as a MessagingCenter message, which the
 * page listens for only between OnAppearing and OnDisappearing. UpdateResults turns each message
 * into a new SearchResults collection, ends the loading state and sets the no-match text when
 * nothing came back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class DirectorySearchViewModel : BaseViewModel
    {
        private readonly IDirectorySearchManager _directorySearchManager;

        private System.Collections.ObjectModel.ObservableCollection<UserProfile> _searchResults;

        public System.Collections.ObjectModel.ObservableCollection<UserProfile> SearchResults
        {
            get => _searchResults;
            set
            {
                if (Equals(_searchResults, value))
                {
                    return;
                }
                _searchResults = value;
                OnPropertyChanged();
            }
        }




        private string _query;

        public string Query
        {
            get => _query;
            set
            {
                if (string.Equals(_query, value, StringComparison.Ordinal))
                {
                    return;
                }
                _query = value;
                OnPropertyChanged();
            }
        }

        private string _errorMsg;

        public string ErrorMsg
        {
            get => _errorMsg;
            set
            {
                if (string.Equals(_errorMsg, value, StringComparison.Ordinal))
                {
                    return;
                }
                _errorMsg = value;
                OnPropertyChanged();
            }
        }

        private ICommand _searchCommand;

        public ICommand SearchCommand
        {
            get => _searchCommand;
            protected set
            {
                if (Equals(_searchCommand, value))
                {
                    return;
                }
                _searchCommand = value;
                OnPropertyChanged();
            }
        }

        public DirectorySearchViewModel()
        {
            _directorySearchManager = AppContainer.Container.Resolve<IDirectorySearchManager>();
            // The command parameter is ignored; ErrorMsg is cleared before searching so an earlier
            // no-match message does not stay beside new results.
            SearchCommand = new Command(nothing => {
                ErrorMsg = string.Empty;
                GetData(); });
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<ServiceResultMessage<List<UserProfile>>>(this, "uk.ac.melvorix.services.directorysearch", UpdateResults);
            AnalyticsHelper.LogPageNavigation("Directory Search Page");
        }

        public override void OnDisappearing()
        {
            // Because the subscription is removed when the page hides, a result that arrives
            // afterwards is not applied to this view model.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<UserProfile>>>(this, "uk.ac.melvorix.services.directorysearch");
            base.OnDisappearing();
        }

        private void GetData()
        {
            // Search returns no results here; IsLoading takes the manager's refresh flag straight
            // after the call, and UpdateResults clears it later.
            _directorySearchManager.Search(Query);
            IsLoading = _directorySearchManager.IsRefreshing;
        }

        private void UpdateResults(ServiceResultMessage<List<UserProfile>> obj)
        {
            // An error message is treated as an empty result, so it shows the same no-match text
            // as a search that found nobody.
            SearchResults = new System.Collections.ObjectModel.ObservableCollection<UserProfile>(obj.HasError ? new List<UserProfile>() : obj.Data);
            IsLoading = false;
            if (SearchResults == null || !SearchResults.Any())
            {
                ErrorMsg = "Sorry, no staff match your search criteria. Please try again.";
            }
        }
    }
}
