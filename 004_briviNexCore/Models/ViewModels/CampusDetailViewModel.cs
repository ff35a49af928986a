/*
 * Backs a campus detail page: each time the page appears it fetches the campus list from the
 * resolved campus details manager and wraps it in a new observable collection. The view records
 * the chosen campus through SetSelectedCampus, and DirectionsClicked and InfoClicked then hand
 * that campus's address, or a given link, to the device to open, so a campus must be selected
 * before asking for directions.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class CampusDetailViewModel : BaseViewModel
    {
        private readonly ICampusDetailsManager _campusDetailsManager;

        private ObservableCollection<CampusDetail> _campusDetailsList;
        public ObservableCollection<CampusDetail> CampusDetailsList
        {
            get => _campusDetailsList;
            set
            {
                if (Equals(_campusDetailsList, value))
                {
                    return;
                }
                _campusDetailsList = value;
                OnPropertyChanged();
            }
        }

        private CampusDetail _selectedCampusDetail;
        public CampusDetail SelectedCampusDetail
        {
            get => _selectedCampusDetail;
            set
            {
                if (Equals(_selectedCampusDetail, value))
                {
                    return;
                }
                _selectedCampusDetail = value;
                OnPropertyChanged();
            }
        }

        public CampusDetailViewModel()
        {
            _campusDetailsManager = AppContainer.Container.Resolve<ICampusDetailsManager>();
        }

        public override async void OnAppearing()
        {
            base.OnAppearing();
            // The whole collection is replaced rather than cleared and refilled, so the list is
            // fetched again on every appearance and bindings see a single property change.
            CampusDetailsList = new ObservableCollection<CampusDetail>(await _campusDetailsManager.GetData());
            AnalyticsHelper.LogPageNavigation("Campus detail Page");
        }

        /// <summary>
        /// Calling this with no argument clears the selection back to null.
        /// </summary>
        public void SetSelectedCampus(CampusDetail selectedCampusDetail = null)
        {
            SelectedCampusDetail = selectedCampusDetail;
        }

        public void DirectionsClicked()
        {
            // For example, "1 High St, Town, AB1 2CD": WebUtility.UrlEncode turns its spaces into
            // "+" and its commas into "%2C", while the Windows branch uses Uri.EscapeDataString,
            // which gives "%20" for spaces. Platforms other than the three listed open nothing.
            var address = $"{SelectedCampusDetail.Street1}, {SelectedCampusDetail.City}, {SelectedCampusDetail.PostCode}";

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(new Uri($"http://maps.apple.com/?q={WebUtility.UrlEncode(address)}"));
                    break;
                case Device.Android:
                    Device.OpenUri(new Uri($"geo:0,0?q={WebUtility.UrlEncode(address)}"));
                    break;
                case Device.UWP:
                    Device.OpenUri(new Uri($"bingmaps:?where={Uri.EscapeDataString(address)}"));
                    break;
            }
        }

        /// <summary>
        /// The url must be an absolute URI, or the Uri constructor throws UriFormatException.
        /// </summary>
        public void InfoClicked(string url)
        {
            Device.OpenUri(new Uri(url));
        }
    }
}
