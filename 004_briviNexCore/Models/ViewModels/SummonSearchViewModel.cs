using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Autofac;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    /// <summary>
    /// View model for the <see cref="Views.SummonSearchPage"/>
    /// </summary>
    public class SummonSearchViewModel : BaseViewModel
    {
        private readonly ISummonSearchManager _summonSearchManager;
        private List<SummonSearchResult> _summonResults;
        private bool _hasSearched;
        private string _query;
        private ICommand _searchCommand;

        /// <summary>
        /// Gets the list of search results
        /// </summary>
        public List<SummonSearchResult> SearchResults
        {
            get => _summonResults;
            set
            {
                if (Equals(_summonResults, value)) return;
                _summonResults = value;
                // Both visibility flags derive from SearchResults and HasSearched, so either
                // setter refreshes them.
                OnPropertyChanged(nameof(SearchResultsVisible));
                OnPropertyChanged(nameof(EmptySearchResultsVisible));
                OnPropertyChanged(nameof(SearchResults));
            }
        }

        /// <summary>
        /// Gets and sets whether the user has searched at
        /// least once.
        /// </summary>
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

        /// <summary>
        /// Gets whether there are search results to show or not.
        /// </summary>
        public bool SearchResultsVisible =>
            SearchResults != null && SearchResults.Count > 0 && HasSearched;

        /// <summary>
        /// Gets whether the search results are empty
        /// </summary>
        public bool EmptySearchResultsVisible =>
            (SearchResults == null || SearchResults.Count == 0) && HasSearched;

        /// <summary>
        /// Gets or sets the search query.
        /// </summary>
        public string Query
        {
            get => _query;
            set
            {
                // Ordinal comparison means that a change in letter case alone still counts as a
                // new query.
                if (string.Equals(_query, value, StringComparison.Ordinal))
                    return;

                _query = value;
                OnPropertyChanged(nameof(Query));
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ICommand"/>
        /// that searches the library catalogue for items and
        /// updates the <see cref="SearchResults"/>
        /// </summary>
        public ICommand SearchCommand
        {
            get => _searchCommand;
            protected set
            {
                if (Equals(_searchCommand, value)) return;

                _searchCommand = value;
                OnPropertyChanged(nameof(SearchCommand));
            }
        }

        /// <summary>
        /// Initializes a new <see cref="SummonSearchViewModel"/>
        /// </summary>
        public SummonSearchViewModel()
        {
            _summonSearchManager =
                            AppContainer.Container.Resolve<ISummonSearchManager>();

            SearchCommand = new Command(obj =>
            {
                // Blank or whitespace-only queries are ignored. Results come back through the
                // message subscribed in OnAppearing, and UpdateResults clears IsLoading.
                if (!string.IsNullOrWhiteSpace(Query))
                {
                    IsLoading = true;

                    _summonSearchManager.Search(Query);
                }
            });
        }

        /// <inheritdoc />
        public override void OnAppearing()
        {
            base.OnAppearing();

            // The key must match the one the search results are published with. Results are
            // received only between OnAppearing and OnDisappearing.
            MessagingCenter.Subscribe<ServiceResultMessage
                <List<SummonSearchResult>>>(this, "uk.ac.melvorix.ac.service.summonsearch",
                    UpdateResults);

            // Returning to the page with earlier results shows them again. With none, neither the
            // result list nor the empty message shows until a search completes.
            HasSearched = SearchResults?.Any() == true;

            Helpers.AnalyticsHelper.LogPageNavigation("Summon search page");
        }

        /// <inheritdoc />
        public override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ServiceResultMessage
                <List<SummonSearchResult>>>(this, "uk.ac.melvorix.ac.service.summonsearch");
            base.OnDisappearing();
        }

        /// <summary>
        /// Updates the results after the search returns
        /// </summary>
        private void UpdateResults(ServiceResultMessage<List<SummonSearchResult>> obj)
        {
            // An error is shown the same way as a search with no matches, through an empty list.
            SearchResults = obj.HasError ? new List<SummonSearchResult>() : obj.Data;
            IsLoading = false;
            HasSearched = true;
        }
    }
}
