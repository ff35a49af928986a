/*
 * Loads campus details and turns one campus's locations of the chosen transport type into map
 * pins, a centre point and a view distance. Data arrives two ways, and both replace
 * CampusDetailsList, redraw the pins and refresh the empty and error flags. One is LoadDataAsync,
 * which awaits the campus manager directly. The other is a result message that is subscribed only
 * while the page is visible. UpdatePins is the hub: setting SelectedCampusDetail or TransportMode
 * calls it. When no campus is selected, it picks the default campus, and that setter calls
 * UpdatePins again. PinsUpdated is raised after the bounds are recomputed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Extensions;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace briviNex.Core.Models.ViewModels
{
    public class MapsViewModel : BaseViewModel
    {
        readonly ICampusDetailsManager _campusDetailsManager;

        private ObservableCollection<CampusDetail> _campusDetailsList;
        public ObservableCollection<CampusDetail> CampusDetailsList
        {
            get => _campusDetailsList;
            set
            {
                // Reassigning the same instance raises nothing. A new collection also notifies the
                // two visibility properties that are computed from it.
                if (Equals(_campusDetailsList, value)) return;

                _campusDetailsList = value;
                OnPropertyChanged(nameof(LocationsVisible));
                OnPropertyChanged(nameof(EmptyLocationsVisible));
                OnPropertyChanged(nameof(CampusDetailsList));
            }
        }

        private bool _noData;
        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        private bool _hasData;
        public bool HasData
        {
            get => _hasData;
            set => SetProperty(ref _hasData, value);
        }

        private bool _hasError;
        public bool HasError
        {
            get => _hasError;
            set => SetProperty(ref _hasError, value);
        }

        private string _errorMessage;
        public string ErrorMessage
        {
            get => _errorMessage;
            set => SetProperty(ref _errorMessage, value);
        }

        private string _errorSubMessage;
        public string ErrorSubMessage
        {
            get => _errorSubMessage;
            set => SetProperty(ref _errorSubMessage, value);
        }

        public delegate void PinsUpdatedHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised with null event arguments, and only after at least one pin has been placed and
        /// the view values recomputed.
        /// </summary>
        public event PinsUpdatedHandler PinsUpdated;

        private ObservableCollection<Pin> mapPins;
        public ObservableCollection<Pin> MapPins
        {
            get => mapPins;
            set => SetProperty(ref mapPins, value);
        }

        private double _viewDistance;
        public double ViewDistance
        {
            get => _viewDistance;
            set => SetProperty(ref _viewDistance, value);
        }

        private double _viewLongitude;
        public double ViewLongitude
        {
            get => _viewLongitude;
            set => SetProperty(ref _viewLongitude, value);
        }
        private double _viewLatitude;
        public double ViewLatitude
        {
            get => _viewLatitude;
            set => SetProperty(ref _viewLatitude, value);
        }
        public bool LocationsVisible => CampusDetailsList != null && CampusDetailsList.Any();

        /// <summary>
        /// True when loading has finished and the list is null or empty.
        /// </summary>
        public bool EmptyLocationsVisible => !IsLoading && !LocationsVisible;

        private Command transportSelectedCommand;
        public Command TransportSelectedCommand
        {
            get => transportSelectedCommand;
            private set => SetProperty(ref transportSelectedCommand, value);
        }

        /// <summary>
        /// Labels for the segmented control. Their lower-case forms are matched in the
        /// TransportMode setter, so "Bus Stops" becomes "Bus", "Car Parks" becomes "Drive", and
        /// "Campus" falls through to "Walk".
        /// </summary>
        readonly List<string> _segmentOptions = new List<string>
        {
            "Campus",
            "Bus Stops",
            "Car Parks"
        };

        private int segmentedIndex;
        public int SegmentedIndex
        {
            get => segmentedIndex;
            set => SetProperty(ref segmentedIndex, value);
        }

        private List<string> segmentSource;
        public List<string> SegmentSource
        {
            get => segmentSource;
            set => SetProperty(ref segmentSource, value);
        }

        private CampusDetail _selectedCampusDetail;
        public CampusDetail SelectedCampusDetail
        {
            get => _selectedCampusDetail;
            set
            {
                // Any change of campus redraws the pins for the current transport mode.
                if (Equals(_selectedCampusDetail, value)) return;

                _selectedCampusDetail = value;
                OnPropertyChanged(nameof(SelectedCampusDetail));
                UpdatePins();
            }
        }

        private string _transportMode;

        public string TransportMode
        {
            get => _transportMode;
            set
            {
                // The comparison is against the stored, already mapped mode. Setting "Walk" while
                // the mode is "Walk" returns here. Setting "Campus" while the mode is "Walk"
                // passes, stores "Walk" again, raises a change and redraws.
                if (string.Equals(_transportMode, value, StringComparison.Ordinal))
                {
                    return;
                }

                // Matching ignores case, and every value other than the two known labels becomes
                // "Walk". The stored mode is later compared with each location's Type.
                switch (value.ToLowerInvariant())
                {
                    case "bus stops":
                        _transportMode = "Bus";
                        OnPropertyChanged(nameof(TransportMode));
                        break;
                    case "car parks":
                        _transportMode = "Drive";
                        OnPropertyChanged(nameof(TransportMode));
                        break;
                    default:
                        _transportMode = "Walk";
                        OnPropertyChanged(nameof(TransportMode));
                        break;
                }
                UpdatePins();
            }
        }
        public MapsViewModel()
        {
            _campusDetailsManager = AppContainer.Container.Resolve<ICampusDetailsManager>();
            MapPins = new ObservableCollection<Pin>();
            // Reads the label at the current segment index. SegmentSource is null until
            // OnAppearing fills it, and a tap before then does nothing.
            TransportSelectedCommand = new Command(() =>
            {
                if (SegmentSource != null)
                {
                    TransportMode = SegmentSource[SegmentedIndex];
                }
            });

            // At this point there is no campus list, so the UpdatePins call triggered here only
            // clears the empty pin collection.
            TransportMode = "Walk";
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<ServiceResultMessage<List<CampusDetail>>>(this, "uk.ac.melvorix.services.campusdetail", UpdateCampuses);
            SegmentSource = new List<string>(_segmentOptions);
            // Not awaited, so OnAppearing carries on and logs the page view before the data
            // arrive.
            LoadDataAsync();
            Helpers.AnalyticsHelper.LogPageNavigation("Maps Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<ServiceResultMessage<List<CampusDetail>>>(this, "uk.ac.melvorix.services.campusdetail");
        }

        public async void LoadDataAsync()
        {
            CampusDetailsList =
                new ObservableCollection<CampusDetail>(await _campusDetailsManager.GetData());
            // Mirrors the manager's refresh flag, so loading can stay true here. UpdateCampuses
            // reads the flag again when a result message arrives.
            IsLoading = _campusDetailsManager.IsRefreshing;
            UpdatePins();
            EvaluateData();
        }

        private void UpdatePins()
        {
            MapPins.Clear();

            // On the first data with no campus chosen, the campus whose name matches
            // AppSettings.DefaultCampus ignoring case is selected. If none matches, FirstOrDefault
            // gives null, the setter sees no change and no pins are drawn.
            if (SelectedCampusDetail == null && CampusDetailsList != null && CampusDetailsList.Any())
            {
                SelectedCampusDetail = CampusDetailsList.Where(x => x.Name.ToLower() == AppSettings.DefaultCampus.ToLower()).FirstOrDefault();
                return; // choosing the campus has drawn its pins
            }

            if (SelectedCampusDetail == null || !SelectedCampusDetail.Locations.Any()) return;

            var latList = new List<double>();
            var longList = new List<double>();
            // Keeps locations whose Type equals the mode ignoring case; for example, mode "Bus"
            // keeps Type "bus". The unfiltered list is used only when the mode is blank.
            var locations = TransportMode.IsNotNullOrWhiteSpace() ? SelectedCampusDetail.Locations.Where(x => x.Type.ToLowerInvariant().Equals(TransportMode.ToLowerInvariant())).ToList() : SelectedCampusDetail.Locations;

            foreach (var l in locations)
            {
                var pin = new Pin()
                {
                    Type = PinType.Place,
                    Position = new Position(Convert.ToDouble(l.Latitude), Convert.ToDouble(l.Longitude)),
                    Label = l.Title
                };
                latList.Add(pin.Position.Latitude);
                longList.Add(pin.Position.Longitude);
                MapPins.Add(pin);
            }

            // When nothing matches, the pins stay cleared, the view values keep their previous
            // numbers and PinsUpdated is not raised.
            if (!latList.Any()) return;

            var min_Lat = latList.Min();
            var max_Lat = latList.Max();
            var min_Long = longList.Min();
            var max_Long = longList.Max();
            // The centre is the midpoint of the bounding box; for example, latitudes 51.0 and 51.2
            // give 51.1.
            ViewLatitude = (min_Lat + max_Lat) / 2;
            ViewLongitude = (min_Long + max_Long) / 2;
            // The distance in miles between opposite corners of the box, plus a 0.05 margin. A
            // single pin gives 0 + 0.05.
            ViewDistance = MapHelper.CalcDistance(min_Lat, min_Long, max_Lat, max_Long, Enums.GeoCodeCalcMeasurement.Miles) + 0.05;

            if (MapPins.Count == 1 && TransportMode.ToLowerInvariant() == "walk")
            {
                // A lone walking pin gets another 0.1, so 0.15 miles in total.
                ViewDistance = ViewDistance + 0.1;
            }

            PinsUpdated?.Invoke(this, null);
        }

        private void UpdateCampuses(ServiceResultMessage<List<CampusDetail>> obj)
        {
            // On an error the previous list and pins are kept, but loading and the empty and error
            // flags are still refreshed.
            if (!obj.HasError)
            {
                CampusDetailsList = new ObservableCollection<CampusDetail>(obj.Data);
                UpdatePins();
            }
            IsLoading = _campusDetailsManager.IsRefreshing;
            EvaluateData();
        }

        private void EvaluateData()
        {
            // NoData and HasError are both true when the list is null or empty. HasData is simply
            // the opposite.
            NoData = CampusDetailsList == null || !CampusDetailsList.Any();
            if (CampusDetailsList == null || NoData)
            {
                // Show error messages when we have error or no campus detail
                HasError = true;
                HasData = false;
            }
            else
            {
                HasError = false;
                HasData = true;
            }

            // Both texts are assigned on every call, whatever the outcome; HasError decides
            // whether the view is in the error state.
            ErrorMessage = "Error while fetching data";
            ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
        }
    }
}
