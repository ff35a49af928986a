/*
 * Backs a page that searches for students and marks a chosen one as present in a session.
 * SearchStudentCommand asks the search manager to run a query, and the results arrive later as a
 * message on a fixed channel. OnAppearing subscribes to that channel, and UpdateResults turns each
 * successful reply into an observable list. AddToSession records attendance for the tapped student
 * against SessionRef, then removes that student from the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.General.SAMSession;
using briviNex.Core.Services.Production;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class SAMStudentSearchViewModel : BaseViewModel
    {
        private readonly ISAMStudentSearchManager _studentSearchManager;
        private ISAMSessionManager _samsManager;

        private ObservableCollection<SAMSearchStudent> _searchResults;
        public ObservableCollection<SAMSearchStudent> SearchResults
        {
            get { return _searchResults; }
            set
            {
                if(Equals(_searchResults, value)) return;
                _searchResults = value;
                // The AddToSession getter builds a new Command on every read, so raising its
                // change makes bindings fetch a fresh command.
                OnPropertyChanged(nameof(ShowNoResultsMsg));
                OnPropertyChanged(nameof(AddToSession));
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        private string _sessionRef;

        public string SessionRef
        {
            get { return _sessionRef; }
            set
            {
                if(string.Equals(_sessionRef, value, StringComparison.Ordinal)) return;
                _sessionRef = value;
                OnPropertyChanged(nameof(AddToSession));
                OnPropertyChanged(nameof(SessionRef));
            }
        }

        public bool ShowNoResultsMsg
        {
            // Stays false while SearchResults is null, so the message shows only once a reply has
            // produced an empty list.
            get => SearchResults != null && !SearchResults.Any();
        }

        public SAMStudentSearchViewModel()
        {
            _studentSearchManager = AppContainer.Container.Resolve<ISAMStudentSearchManager>();
            _samsManager = AppContainer.Container.Resolve<ISAMSessionManager>();
        }
        
        public override void OnAppearing()
        {
            base.OnAppearing();
            // Results come back through this message rather than from the return of Search, so the
            // subscription must exist before a search is started.
            MessagingCenter.Subscribe<ServiceResultMessage<List<SAMSearchStudent>>>(this, "uk.ac.melvorix.ac.service.samsession.studentsearch", UpdateResults);
            Helpers.AnalyticsHelper.LogPageNavigation("SAM Student Search Page");
        }

        private void UpdateResults(ServiceResultMessage<List<SAMSearchStudent>> obj)
        {
            // On an error reply, the previous results stay in place and only the loading flag is
            // cleared.
            if (!obj.HasError)
            {
                SearchResults = new ObservableCollection<SAMSearchStudent>(obj.Data);
            }
           

            IsLoading = false;
        }

        public ICommand SearchStudentCommand
        {
            get
            {
                return new Command((object searchString) =>
                {
                    IsLoading = true;
                    _studentSearchManager.Search((string)searchString);
                    // For a null or whitespace query this clears the flag at once. Otherwise the
                    // flag stays set until UpdateResults resets it.
                    IsLoading &= !string.IsNullOrWhiteSpace((string)searchString);
                      
                });
            }
        }

        public ICommand AddToSession
        {
            get
            {
                return new Command((object studentId) =>
                {
                    IsLoading = true;

                    // The parameter is expected to be the tapped SAMSearchStudent row. A null
                    // parameter or any other type skips the attendance update.
                    var search = studentId as SAMSearchStudent;

                    if (search != null)
                    {
                        _samsManager.UpdateStudentAttendance(SessionRef, search.StudentId, "Present");
                    }

                    IsLoading = false;

                    // Removing the row from the ObservableCollection updates the bound list view.
                    SearchResults.Remove((SAMSearchStudent)studentId);
                });
            }
        }
    }
}
