/*
 * Drives a public news list page. On appearing it subscribes to public-news service result
 * messages, loads news from the manager, and then derives the NoData, HasData and HasError flags
 * from the list and the loading state. Later service results arrive through that subscription and
 * are applied on the main thread, and the same evaluation runs again. OnDisappearing removes the
 * subscription, so OnAppearing and OnDisappearing calls are meant to come in pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.ViewModels;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
	public class NewsListViewModel : BaseViewModel
	{
		private readonly IPublicNewsManager _publicNewsManager;

		private bool noData;

		private bool hasData;

		private bool hasError;

		private string errorMessage;

		private string errorSubMessage;

		private ObservableCollection<PublicNews> news;

		public bool NoData { get => noData; set { if (noData == value) return; noData = value; OnPropertyChanged(); } }

		public bool HasData { get => hasData; set { if (hasData == value) return; hasData = value; OnPropertyChanged(); } }

		public bool HasError { get => hasError; set { if (hasError == value) return; hasError = value; OnPropertyChanged(); } }

		public string ErrorMessage { get => errorMessage; set { if (string.Equals(errorMessage, value, StringComparison.Ordinal)) return; errorMessage = value; OnPropertyChanged(); } }

		public string ErrorSubMessage { get => errorSubMessage; set { if (string.Equals(errorSubMessage, value, StringComparison.Ordinal)) return; errorSubMessage = value; OnPropertyChanged(); } }

		public ObservableCollection<PublicNews> News
		{
			get => news;
			set
			{
				// NewsListVisible and EmptyListVisible are computed from News, so their change
				// notifications are raised here as well as the one for News itself.
				if (Equals(news, value)) return;
				news = value;
				OnPropertyChanged(nameof(NewsListVisible));
				OnPropertyChanged(nameof(EmptyListVisible));
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// While IsLoading is true, both this flag and EmptyListVisible are false, so neither the
		/// list nor the empty placeholder shows during a load.
		/// </summary>
		public bool NewsListVisible => News != null && News.Count > 0 && !IsLoading;

		public bool EmptyListVisible => !NewsListVisible && !IsLoading;

		public NewsListViewModel()
		{
			_publicNewsManager = AppContainer.Container.Resolve<IPublicNewsManager>();
		}

		public override void OnAppearing()
		{
			base.OnAppearing();

			MessagingCenter.Subscribe<ServiceResultMessage<List<PublicNews>>>(this, "uk.ac.melvorix.services.publicnews", UpdateData);
			LoadDataAsync();

			Helpers.AnalyticsHelper.LogPageNavigation("News list Page");
		}

		public override void OnDisappearing()
		{
			base.OnDisappearing();

			MessagingCenter.Unsubscribe<ServiceResultMessage<List<PublicNews>>>(this, "uk.ac.melvorix.services.publicnews");
		}

		public async void LoadDataAsync()
		{
			// The manager's result is wrapped in a new collection, which replaces the list and
			// makes the News setter fire. IsLoading then copies the manager's IsRefreshing flag as
			// it stands after the call returns.
			News = new ObservableCollection<PublicNews>(await _publicNewsManager.GetData(false));
			IsLoading = _publicNewsManager.IsRefreshing;

			EvaluateData();
		}

		private void UpdateData(ServiceResultMessage<List<PublicNews>> obj)
		{
			// The handler's work is queued onto the main thread before the bound properties are
			// touched. A message with an error or null data keeps the current list, but the
			// loading state and flags are still re-evaluated.
			Device.BeginInvokeOnMainThread(() => {
				if (!obj.HasError && obj.Data != null)
				{
					News = new ObservableCollection<PublicNews>(obj.Data);
				}

				IsLoading = _publicNewsManager.IsRefreshing;
				EvaluateData();
			});
		}

		private void EvaluateData()
		{
			// Worked cases: with an empty list and no loading, NoData is true, HasError is true
			// and HasData is false; with an empty list while loading, HasError is false and
			// HasData is true.
			NoData = News == null || !News.Any();

			if ((News == null || NoData) && !IsLoading)
			{
				HasError = true;
				HasData = false;
			}
			else
			{
				HasError = false;
				HasData = true;
			}

			// The error texts are set on every evaluation, whatever the outcome, so HasError alone
			// decides whether they are shown.
			ErrorMessage = "Error while fetching data";
			ErrorSubMessage = "You may not have a valid network connection or the data source may be unavailable";
		}
	}
}
