/*
 * Shows a user's enquiries split into open and closed lists behind a two-segment switch.
 * OnAppearing seeds the segment labels and starts LoadDataAsync, which subscribes to the manager's
 * result message and then awaits the manager's data. Later results arrive through UpdateCalls.
 * Both paths replace _calls and call FilterLists, which rebuilds the two collections and then
 * SetListViewSource to hand the selected one to ListDelegate. ListDelegate and SegmentSource are
 * both dereferenced in FilterLists, so they have to be set before any data arrives.
 */
using Autofac;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.General;
using briviNex.Core.Models.Entities.Help;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using briviNex.Core.Helpers;

namespace briviNex.Core.Models.ViewModels
{
    public class IAskViewModel : BaseViewModel
    {
        #region fields

        private readonly IIAskManager _iAskManager;

        /// <summary>
        /// Full, unfiltered set of enquiries from the last load or successful message, from which
        /// both lists are rebuilt; null until the first load completes, which IAskListVisible
        /// checks.
        /// </summary>
        private List<IAskEnquiry> _calls;

        #endregion

        #region Properties

        /// <summary>
        /// True when the currently selected segment holds at least one enquiry; only
        /// SetListViewSource sets it, and the two visibility properties computed from it are
        /// re-raised with it.
        /// </summary>
        bool _HasItems;
        public bool HasItems
        {
            get { return _HasItems; }
            set
            {
                if (_HasItems == value)
                    return;
                _HasItems = value;
                NotifyPropertyChanged(VmKeys.IAskListVisible);
                NotifyPropertyChanged(VmKeys.EmptyIAskListVisible);
                NotifyPropertyChanged(VmKeys.HasItems);
            }
        }

        ObservableCollection<IAskEnquiry> _OpenCalls;
        /// <summary>
        /// Replaced wholesale by FilterLists on every load rather than edited in place, so bindings
        /// refresh through this setter's notifications.
        /// </summary>
        public ObservableCollection<IAskEnquiry> OpenCalls
        {
            get { return _OpenCalls; }
            set
            {
                if (Equals(_OpenCalls, value))
                    return;
                _OpenCalls = value;
                NotifyPropertyChanged(VmKeys.IAskListVisible);
                NotifyPropertyChanged(VmKeys.EmptyIAskListVisible);
                NotifyPropertyChanged(VmKeys.OpenCalls);
            }
        }

        ObservableCollection<IAskEnquiry> _ClosedCalls;
        public ObservableCollection<IAskEnquiry> ClosedCalls
        {
            get { return _ClosedCalls; }
            set
            {
                if (Equals(_ClosedCalls, value))
                    return;
                _ClosedCalls = value;
                NotifyPropertyChanged(VmKeys.IAskListVisible);
                NotifyPropertyChanged(VmKeys.EmptyIAskListVisible);
                NotifyPropertyChanged(VmKeys.ClosedCalls);
            }
        }

        IListViewDelegate<IAskEnquiry> _ListDelegate;
        /// <summary>
        /// Assigned from outside through the public setter; SetListViewSource and FilterLists call
        /// it without a null check.
        /// </summary>
        public IListViewDelegate<IAskEnquiry> ListDelegate
        {
            get { return _ListDelegate; }
            set
            {
                if (Equals(_ListDelegate, value))
                    return;
                _ListDelegate = value;
                NotifyPropertyChanged(VmKeys.ListDelegate);
            }
        }

        Command _CallTypeSelectedCommand;
        public Command CallTypeSelectedCommand
        {
            get { return _CallTypeSelectedCommand; }
            private set
            {
                if (Equals(_CallTypeSelectedCommand, value))
                    return;
                _CallTypeSelectedCommand = value;
                NotifyPropertyChanged(VmKeys.CallTypeSelectedCommand);
            }
        }

        string _SelectedListSource;
        private string SelectedListSource
        {
            get { return _SelectedListSource; }
            set
            {
                if (string.Equals(_SelectedListSource, value, StringComparison.Ordinal))
                    return;
                _SelectedListSource = value;
                NotifyPropertyChanged(VmKeys.SelectedListSource);
            }
        }

        /// <summary>
        /// Computed on read with no backing field, so the view re-reads it only when HasItems
        /// raises its key; e.g. three closed enquiries with the Open segment selected give HasItems
        /// false, so the list is hidden.
        /// </summary>
        public bool IAskListVisible
        {
            get
            {
                return _calls != null && _calls.Any() && !IsLoading && HasItems;
            }
        }

        public bool EmptyIAskListVisible
        {
            // Also false while loading, so neither the list nor the empty state shows until
            // IsLoading clears.
            get { return !IAskListVisible && !IsLoading; }
        }

        int _SegmentedIndex;
        /// <summary>
        /// Index into SegmentSource, bound to the segmented control; CallTypeSelectedCommand reads
        /// it rather than taking a parameter.
        /// </summary>
        public int SegmentedIndex
        {
            get { return _SegmentedIndex; }
            set
            {
                if (_SegmentedIndex == value)
                    return;
                _SegmentedIndex = value;
                NotifyPropertyChanged(VmKeys.SegmentedIndex);
            }
        }

        List<string> _SegmentSource;
        public List<string> SegmentSource
        {
            get { return _SegmentSource; }
            set
            {
                if (Equals(_SegmentSource, value))
                    return;
                _SegmentSource = value;
                NotifyPropertyChanged(VmKeys.SegmentSource);
            }
        }

        /// <summary>
        /// Copied into SegmentSource on each OnAppearing, so the bound list is a fresh instance and
        /// the setter's Equals check lets the change notification through.
        /// </summary>
        private readonly List<string> _segmentOptions = new List<string>() { "Open Calls", "Closed Calls" };

        #endregion

        public IAskViewModel()
        {
            _iAskManager = AppContainer.Container.Resolve<IIAskManager>();
            // The command takes no parameter and relies on SegmentedIndex already holding the new
            // selection when it runs.
            CallTypeSelectedCommand = new Command(SetListViewSource);
        }

        /// <summary>
        /// Does nothing until segments and open calls exist, or when the index is past the end; any
        /// label other than "Open Calls" selects ClosedCalls, e.g. index 1 gives "Closed Calls" and
        /// so the closed list.
        /// </summary>
        private void SetListViewSource()
        {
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
            // Set before the load starts because FilterLists reads SegmentSource once data
            // returns.
            SegmentSource = new List<string>(_segmentOptions);
            LoadDataAsync();
            AnalyticsHelper.LogPageNavigation("iAsk Enquiry List Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removes the subscription so results arriving while the page is hidden no longer
            // reach UpdateCalls.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<IAskEnquiry>>>(this, "uk.ac.melvorix.service.iaskget");
        }

        public async void LoadDataAsync(bool refresh = false)
        {
            // Unsubscribing first keeps a single subscription when this method runs again, e.g.
            // with refresh true, so UpdateCalls is not invoked twice per message.
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<IAskEnquiry>>>(this, "uk.ac.melvorix.service.iaskget");
            MessagingCenter.Subscribe<ServiceResultMessage<List<IAskEnquiry>>>(this, "uk.ac.melvorix.service.iaskget", UpdateCalls);
            // refresh is passed straight to the manager, and the awaited result is copied into a
            // new list owned by this view model.
            _calls = new List<IAskEnquiry>(await _iAskManager.GetData(refresh));
            // Read after the await; UpdateCalls reads the flag again when a result message
            // arrives.
            IsLoading = _iAskManager.IsRefreshing;
            FilterLists();
        }

        private void UpdateCalls(ServiceResultMessage<List<IAskEnquiry>> obj)
        {
            // On an error the current lists are kept and only the loading flag is refreshed.
            if (!obj.HasError)
            {
                // Takes the message's list directly, without the copy made in LoadDataAsync.
                _calls = obj.Data;

                FilterLists();
            }
            IsLoading = _iAskManager.IsRefreshing;
        }

        private void FilterLists()
        {
            // Status is compared case-insensitively to "open"; every other status counts as
            // closed, so each enquiry lands in exactly one of the two lists.
            OpenCalls = new ObservableCollection<IAskEnquiry>(_calls.Where(x => x.Status.ToLowerInvariant() == "open"));
            ClosedCalls = new ObservableCollection<IAskEnquiry>(_calls.Where(x => x.Status.ToLowerInvariant() != "open"));
            OpenCalls.OrderBy(x => x.CreatedDate);
            ClosedCalls.OrderBy(x => x.CreatedDate);
            // Only when the delegate has nothing shown yet is the Open segment selected; on later
            // refreshes the user's current segment is kept.
            if (!ListDelegate.HasListViewSource)
            {
                SegmentedIndex = SegmentSource.IndexOf("Open Calls");
            }
            SetListViewSource();
        }
    }
}
