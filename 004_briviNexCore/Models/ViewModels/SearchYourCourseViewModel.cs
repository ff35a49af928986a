/*
 * Drives a search page for courses, modules or students. Setting SearchType clears the query and
 * results when the type changes and drops all three result subscriptions. It then resolves the
 * matching manager and subscribes only to that type's channel. SearchCommand hands the query to
 * that manager, and the reply arrives as a message. Per-type handlers either convert the reply to
 * a shared IYourCourseSearchResult list or fill in the error text. OnDisappearing unsubscribes,
 * and OnAppearing re-applies the current type to subscribe again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.General.YourCourse;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class SearchYourCourseViewModel : BaseViewModel
    {
        private List<IYourCourseSearchResult> _searchResults;

        /// <summary>
        /// Only the manager for the current search type gets resolved, so the others can still be
        /// null. The search calls use ?. for this reason.
        /// </summary>
        private IYourCourseCourseManager _courseManager;
        private IYourCourseModuleManager _moduleManager;
        private IYourCourseStudentManager _studentManager;

        public List<IYourCourseSearchResult> SearchResults
        {
            get => _searchResults;
            set
            {
                if (Equals(_searchResults, value)) return;
                _searchResults = value;
                // The two visibility flags are computed and have no setters, so their change
                // notices must be raised from each input they read.
                OnPropertyChanged(nameof(SearchResultsVisible));
                OnPropertyChanged(nameof(EmptySearchResultsVisible));
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        private bool _hasSearched;

        public bool HasSearched
        {
            get => _hasSearched;
            set
            {
                if (_hasSearched == value) return;
                _hasSearched = value;
                OnPropertyChanged(nameof(SearchResultsVisible));
                OnPropertyChanged(nameof(EmptySearchResultsVisible));
                OnPropertyChanged(nameof(HasSearched));
            }
        }

        private bool _hasError;

        public bool HasError
        {
            get => _hasError;
            set
            {
                if (_hasError == value) return;
                _hasError = value;
                OnPropertyChanged(nameof(HasError));
            }
        }

        private string _errorMessage;

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if(string.Equals(_errorMessage, value, System.StringComparison.Ordinal)) return;
                _errorMessage = value;
                OnPropertyChanged(nameof(ErrorMessage));
            }
        }

        private string _errorSubMessage;

        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set
            {
                if(string.Equals(_errorSubMessage, value, System.StringComparison.Ordinal)) return;
                _errorSubMessage = value;
                OnPropertyChanged(nameof(ErrorSubMessage));
            }
        }

        /// <summary>
        /// For example, three results with HasSearched true and IsLoading false make this true.
        /// Null results, an empty list, a running search, or no search yet all make it false.
        /// </summary>
        public bool SearchResultsVisible => SearchResults != null && SearchResults.Count > 0 && HasSearched && !IsLoading;

        /// <summary>
        /// Null results count as empty. After a finished search that returned nothing, this is true
        /// and SearchResultsVisible is false.
        /// </summary>
        public bool EmptySearchResultsVisible => !SearchResultsVisible && HasSearched && !IsLoading;

        private string _query;

        public string Query
        {
            get => _query;
            set
            {
                if(string.Equals(_query, value, System.StringComparison.Ordinal)) return;
                _query = value;
                OnPropertyChanged(nameof(Query));
            }
        }

        private string _pageTitle;

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                if(string.Equals(_pageTitle, value, System.StringComparison.Ordinal)) return;
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
            }
        }

        /// <summary>
        /// Only the exact value "ID" passes true as the second Search argument. Any other value,
        /// including this default, passes false.
        /// </summary>
        private string _searchBy = "Name";

        public string SearchBy
        {
            get => _searchBy;
            set
            {
                if(string.Equals(_searchBy, value, System.StringComparison.Ordinal)) return;
                _searchBy = value;
                OnPropertyChanged(nameof(SearchBy));
            }
        }

        private ICommand _searchCommand;

        public ICommand SearchCommand
        {
            get { return _searchCommand; }
            // Assigned once in the constructor.
            protected set
            {
                if(Equals(_searchCommand, value)) return;
                _searchCommand = value;
                OnPropertyChanged(nameof(SearchCommand));
            }
        }

        private Enums.YourCourseSearchType _searchType;

        public Enums.YourCourseSearchType SearchType
        {
            get { return _searchType; }
            set
            {
                // Switching from Course to Module, for example, clears the results and the query.
                // Re-assigning the same value, as OnAppearing does, keeps both.
                if(_searchType != value)
                {
                    // Search type changed
                    SearchResults = new List<IYourCourseSearchResult>();
                    Query = "";
                }

                _searchType = value;

                // Every set removes all three subscriptions before adding one. Re-applying a type
                // therefore leaves the view model registered once, on one channel.
                MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseCourseSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursesearch");
                MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseModuleSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulesearch");
                MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudentSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentsearch");

                // The switch reads the incoming value. The default branch covers Student and any
                // other value.
                switch (value)
                {
                    case Enums.YourCourseSearchType.Course:
                        _courseManager = AppContainer.Container.Resolve<IYourCourseCourseManager>();
                        // Course replies go to UpdateCourseResults only while Course is the
                        // selected type.
                        MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseCourseSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursesearch", UpdateCourseResults);
                        PageTitle = "Search courses";
                        break;
                    case Enums.YourCourseSearchType.Module:
                        _moduleManager = AppContainer.Container.Resolve<IYourCourseModuleManager>();
                        MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseModuleSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulesearch", UpdateModuleResults);
                        PageTitle = "Search modules";
                        break;
                    default:
                        _studentManager = AppContainer.Container.Resolve<IYourCourseStudentManager>();
                        MessagingCenter.Subscribe<ServiceResultMessage<List<YourCourseStudentSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentsearch", UpdateStudentResults);
                        PageTitle = "Search students";
                        break;
                }
            }
        }

        public SearchYourCourseViewModel()
        {
            SearchCommand = new Command(obj =>
            {
                // A null or whitespace query does nothing: HasError, IsLoading and the results
                // stay as they were.
                if (!string.IsNullOrWhiteSpace(Query))
                {
                    HasError = false;
                    IsLoading = true;
                    switch (SearchType)
                    {
                        case Enums.YourCourseSearchType.Course:
                            // If the manager was never resolved, ?. skips the call and IsLoading
                            // stays true, because no reply will arrive.
                            _courseManager?.Search(Query, SearchBy == "ID");
                            break;
                        case Enums.YourCourseSearchType.Module:
                            _moduleManager?.Search(Query, SearchBy == "ID");
                            break;
                        default:
                            // The student search takes only the query; SearchBy does not apply
                            // here.
                            _studentManager?.Search(Query);
                            break;
                    }
                }
            });

            // Selecting Course here resolves the course manager and subscribes before the page
            // first appears.
            SearchType = Enums.YourCourseSearchType.Course;
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            HasError = false;
            // HasSearched is restored only when earlier results are non-empty. An earlier empty
            // result therefore does not bring back the empty-results message on return.
            HasSearched = SearchResults != null && SearchResults.Any();
            
            // This re-applies the unchanged type, which re-subscribes after OnDisappearing without
            // clearing results or query.
            SearchType = _searchType;

            Helpers.AnalyticsHelper.LogPageNavigation("Your Course Search Page");
        }

        public override void OnDisappearing()
        {
            // All three channels are removed whichever type is active, since only one is
            // subscribed at a time.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseCourseSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.coursesearch");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseModuleSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.modulesearch");
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<YourCourseStudentSearchResult>>>(this, "uk.ac.melvorix.ac.service.yourcourse.studentsearch");
            base.OnDisappearing();
        }

        private void UpdateCourseResults(ServiceResultMessage<List<YourCourseCourseSearchResult>> obj)
        {
            if (!obj.HasError)
            {
                // If Data is null, ?. yields a null list. SearchResultsVisible is then false and
                // EmptySearchResultsVisible is true.
                UpdateResults(obj.Data?.Cast<IYourCourseSearchResult>().ToList());
            }
            else
            {
                // Of the three handlers, only the course error path clears HasSearched. The module
                // and student error paths leave it unchanged.
                HasSearched = false;
                IsLoading = false;
                ErrorMessage = "Error while fetching data";
                ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
                HasError = true;
            }
        }

        private void UpdateModuleResults(ServiceResultMessage<List<YourCourseModuleSearchResult>> obj)
        {
            if (!obj.HasError)
            {
                UpdateResults(obj.Data?.Cast<IYourCourseSearchResult>().ToList());
            }
            else
            {
                IsLoading = false;
                ErrorMessage = "Error while fetching data";
                ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
                HasError = true;
            }
        }

        private void UpdateStudentResults(ServiceResultMessage<List<YourCourseStudentSearchResult>> obj)
        {
            if (!obj.HasError)
            {
                // Duplicate student Ids are collapsed, keeping the first entry of each group in
                // reply order. For example, two entries with Id 7 and one with Id 9 become two
                // results.
                UpdateResults(obj.Data?.GroupBy(x => x.Id).Select(x=>x.First()).Cast<IYourCourseSearchResult>().ToList());
            }
            else
            {
                IsLoading = false;
                ErrorMessage = "Error while fetching data";
                ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
                HasError = true;
            }
        }

        /// <summary>
        /// All three handlers share this success path once their reply is converted to the common
        /// result type.
        /// </summary>
        private void UpdateResults(List<IYourCourseSearchResult> results)
        {
            SearchResults = results;
            IsLoading = false;
            HasSearched = true;
            // IsLoading and HasSearched both feed the computed flags, so both notices are raised
            // again after those values change.
            OnPropertyChanged(nameof(SearchResultsVisible));
            OnPropertyChanged(nameof(EmptySearchResultsVisible));
        }
    }
}
