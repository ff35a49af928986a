/*
 * Loads FM helpdesk enquiries, splits them into open and closed lists, and shows one of them
 * through a list view delegate chosen by a two-entry segment control. Data arrives two ways:
 * LoadDataAsync awaits the manager's GetData result, and a MessagingCenter subscription passes
 * later service results to UpdateCalls. Both paths end in FilterLists, which rebuilds both
 * collections and calls SetListViewSource. SegmentSource and ListDelegate must be set before data
 * arrives, because FilterLists and SetListViewSource read them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities.Help;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class FMHelpdeskViewModel : BaseViewModel
    {
        private readonly IFMHelpdeskManager _fmHelpdeskManager;

        private List<FMHelpdeskEnquiry> _calls;

        private bool _hasItems;
        private ObservableCollection<FMHelpdeskEnquiry> _openCalls;
        private ObservableCollection<FMHelpdeskEnquiry> _closedCalls;
        private IListViewDelegate<FMHelpdeskEnquiry> _listDelegate;
        private Command _callTypeSelectedCommand;
        private int _segmentedIndex;
        private List<string> _segmentSource;

        public bool HasItems
        {
            get => _hasItems;
            set
            {
                // The two visibility properties are raised as well, because both read HasItems and
                // would otherwise stay stale in the view.
                if (_hasItems == value) return;
                _hasItems = value;
                OnPropertyChanged(nameof(FMListVisible));
                OnPropertyChanged(nameof(EmptyFMListVisible));
                OnPropertyChanged(nameof(HasItems));
            }
        }

        public ObservableCollection<FMHelpdeskEnquiry> OpenCalls
        {
            get => _openCalls;
            set
            {
                if (Equals(_openCalls, value)) return;
                _openCalls = value;
                // Visibility is announced again whenever a list is replaced, and FilterLists
                // always assigns new collections.
                OnPropertyChanged(nameof(FMListVisible));
                OnPropertyChanged(nameof(EmptyFMListVisible));
                OnPropertyChanged(nameof(OpenCalls));
            }
        }

        public ObservableCollection<FMHelpdeskEnquiry> ClosedCalls
        {
            get => _closedCalls;
            set
            {
                if (Equals(_closedCalls, value)) return;
                _closedCalls = value;
                OnPropertyChanged(nameof(FMListVisible));
                OnPropertyChanged(nameof(EmptyFMListVisible));
                OnPropertyChanged(nameof(ClosedCalls));
            }
        }

        public IListViewDelegate<FMHelpdeskEnquiry> ListDelegate
        {
            get => _listDelegate;
            set
            {
                if (Equals(_listDelegate, value)) return;
                _listDelegate = value;
                OnPropertyChanged(nameof(ListDelegate));
            }
        }

        public Command CallTypeSelectedCommand
        {
            get => _callTypeSelectedCommand;
            private set
            {
                if (Equals(_callTypeSelectedCommand, value)) return;
                _callTypeSelectedCommand = value;
                OnPropertyChanged(nameof(CallTypeSelectedCommand));
            }
        }

        /// <summary>
        /// The list shows only when the full call list is non-empty, nothing is loading and the
        /// selected segment has entries. For example, three calls that are all closed, with Open
        /// Calls selected, give HasItems false, so this is false and EmptyFMListVisible is true
        /// once loading ends.
        /// </summary>
        public bool FMListVisible => _calls != null && _calls.Any() && !IsLoading && HasItems;

        public bool EmptyFMListVisible => !FMListVisible && !IsLoading;

        public int SegmentedIndex
        {
            get => _segmentedIndex;
            set
            {
                if (_segmentedIndex == value) return;
                _segmentedIndex = value;
                OnPropertyChanged(nameof(SegmentedIndex));
            }
        }

        public List<string> SegmentSource
        {
            get => _segmentSource;
            set
            {
                if (Equals(_segmentSource, value)) return;
                _segmentSource = value;
                OnPropertyChanged(nameof(SegmentSource));
            }
        }

        /// <summary>
        /// Copied into SegmentSource on each appearance. SetListViewSource and FilterLists match on
        /// the "Open Calls" text, so renaming this entry changes which list is chosen.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string>
            {
                "Open Calls",
                "Closed Calls"
            };

        public FMHelpdeskViewModel()
        {
            _fmHelpdeskManager = AppContainer.Container.Resolve<IFMHelpdeskManager>();

            // Bound to the segment control, so a change of SegmentedIndex points the list view at
            // the matching list.
            CallTypeSelectedCommand = new Command(SetListViewSource);
        }

        private void SetListViewSource()
        {
            // Does nothing until segments and filtered lists exist. Index 0 picks the open list,
            // and any other in-range entry picks the closed list.
            if (SegmentSource != null && SegmentedIndex < SegmentSource.Count && OpenCalls != null)
            {
                if (SegmentSource[SegmentedIndex] == "Open Calls")
                {
                    HasItems = OpenCalls.Count > 0;
                    ListDelegate.SetListViewSource(OpenCalls);
                }
                else
                {
                    HasItems = ClosedCalls.Count > 0;
                    ListDelegate.SetListViewSource(ClosedCalls);
                }
            }
        }

        public override void OnAppearing()
        {
            base.OnAppearing();

            // A new list is assigned each time, so the reference check in the setter always raises
            // a change. It must come before LoadDataAsync, since FilterLists looks up the open
            // entry in it.
            SegmentSource = new List<string>(_segmentOptions);

            LoadDataAsync();

            AnalyticsHelper.LogPageNavigation("FM Helpdesk List Page");
        }

        public override void OnDisappearing()
        {
            // Stops pushed results from updating this view model while its page is hidden.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskEnquiry>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskget");
            base.OnDisappearing();
        }

        private void UpdateCalls(ServiceResultMessage<List<FMHelpdeskEnquiry>> obj)
        {
            // On an error, the previous calls and lists stay as they were and only the loading
            // flag is refreshed.
            if (!obj.HasError)
            {
                _calls = obj.Data;
                FilterLists();
            }

            IsLoading = _fmHelpdeskManager.IsRefreshing;
        }

        public async void LoadDataAsync(bool refresh = false)
        {
            // Removing any earlier subscription before adding one registers the handler once for
            // each load.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<FMHelpdeskEnquiry>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskget");
            MessagingCenter.Subscribe<ServiceResultMessage<List<FMHelpdeskEnquiry>>>(this, "uk.ac.melvorix.ac.service.fmhelpdeskget",
                UpdateCalls);
            // The awaited result is copied into a new list. IsLoading then mirrors the manager's
            // IsRefreshing, so it stays true until a later UpdateCalls reads a finished refresh.
            _calls = new List<FMHelpdeskEnquiry>(await _fmHelpdeskManager.GetData(refresh));

            IsLoading = _fmHelpdeskManager.IsRefreshing;
            FilterLists();
        }

        private void FilterLists()
        {
            OpenCalls = new ObservableCollection<FMHelpdeskEnquiry>(_calls.Where(x => x.IsOpen).ToList());
            ClosedCalls = new ObservableCollection<FMHelpdeskEnquiry>(_calls.Where(x => !x.IsOpen).ToList());

            // The segment is reset to Open Calls only while the delegate has no source yet, so
            // later reloads keep whichever segment is selected.
            if (!ListDelegate.HasListViewSource)
            {
                SegmentedIndex = SegmentSource.IndexOf("Open Calls");
            }

            SetListViewSource();
        }
    }
}
