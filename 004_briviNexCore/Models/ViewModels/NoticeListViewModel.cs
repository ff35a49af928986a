/*
 * Drives the noticeboard list page with a segmented filter. On appearing it subscribes to
 * noticeboard service results, builds the segment labels (dropping "Feeds" for non-staff users)
 * and loads notices from the manager. The full set is kept in AllNotices, and each filtered view
 * is computed from it whenever it is read. SetListSource hands the view that matches the selected
 * label to ListDelegate, which needs to be assigned before data arrives. The loading state also
 * drives a toast through ToastPage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;
using briviNex.Core.ViewModels;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
	public class NoticeListViewModel : BaseViewModel
	{
		private readonly INoticeboardManager _noticeboardManager;

		private ObservableCollection<Notice> allNotices;

		/// <summary>
		/// Every property derived from the full set is notified here, so bindings to the filtered
		/// views and the visibility flags refresh together.
		/// </summary>
		public ObservableCollection<Notice> AllNotices { get => allNotices; set { if (Equals(allNotices, value)) return; allNotices = value; OnPropertyChanged(nameof(Notices)); OnPropertyChanged(nameof(EventNotices)); OnPropertyChanged(nameof(NewsNotices)); OnPropertyChanged(nameof(FeedNotices)); OnPropertyChanged(nameof(NoticeListVisible)); OnPropertyChanged(nameof(EmptyNoticeListVisible)); OnPropertyChanged(nameof(AllNotices)); } }

		/// <summary>
		/// Each filtered getter builds a new collection on every read, and a null AllNotices gives
		/// an empty one. Editing the returned collection does not change AllNotices. Only events
		/// are re-sorted (newest live time first); the others keep AllNotices order.
		/// </summary>
		public ObservableCollection<Notice> Notices => AllNotices != null ? new ObservableCollection<Notice>(AllNotices.Where(x => x.Type == "notice").ToList()) : new ObservableCollection<Notice>();

		public ObservableCollection<Notice> EventNotices => AllNotices != null ? new ObservableCollection<Notice>(AllNotices.Where(x => x.Type == "event").OrderByDescending(x => x.LiveDateTime).ToList()) : new ObservableCollection<Notice>();

		public ObservableCollection<Notice> NewsNotices => AllNotices != null ? new ObservableCollection<Notice>(AllNotices.Where(x => x.Type == "news").ToList()) : new ObservableCollection<Notice>();

		public ObservableCollection<Notice> FeedNotices => AllNotices != null ? new ObservableCollection<Notice>(AllNotices.Where(x => x.Type == "message").ToList()) : new ObservableCollection<Notice>();

		public bool NoticeListVisible => AllNotices != null && AllNotices.Any();

		/// <summary>
		/// The empty placeholder is held back while loading, so it does not flash before data
		/// arrives.
		/// </summary>
		public bool EmptyNoticeListVisible => !NoticeListVisible && !IsLoading;

		private bool isRefreshing;

		public bool IsRefreshing { get => isRefreshing; set { if (isRefreshing == value) return; isRefreshing = value; OnPropertyChanged(); } }

		private double toastMessageTranslationY;

		public double ToastMessageTranslationY { get => toastMessageTranslationY; set { if (toastMessageTranslationY == value) return; toastMessageTranslationY = value; OnPropertyChanged(); } }

		private string toastMessage;

		public string ToastMessage { get => toastMessage; set { if (string.Equals(toastMessage, value, StringComparison.Ordinal)) return; toastMessage = value; OnPropertyChanged(); } }

		private ICommand refreshCommand;

		public ICommand RefreshCommand { get => refreshCommand; set { if (Equals(refreshCommand, value)) return; refreshCommand = value; OnPropertyChanged(); } }

		private ILoadToastPage toastPage;

		public ILoadToastPage ToastPage { get => toastPage; set { if (Equals(toastPage, value)) return; toastPage = value; OnPropertyChanged(); } }

		public bool IsUWP => Device.RuntimePlatform == Device.UWP;

		public bool IsLoadingUWP => IsLoading && IsUWP;

		public Command NoticeFilter_Clicked { get; }

		private IListViewDelegate<Notice> listDelegate;

		public IListViewDelegate<Notice> ListDelegate { get => listDelegate; set { if (Equals(listDelegate, value)) return; listDelegate = value; OnPropertyChanged(); } }

		private int segmentedIndex;

		public int SegmentedIndex { get => segmentedIndex; set { if (segmentedIndex == value) return; segmentedIndex = value; OnPropertyChanged(); } }

		private List<string> segmentSource;

		public List<string> SegmentSource { get => segmentSource; set { if (Equals(segmentSource, value)) return; segmentSource = value; OnPropertyChanged(); } }

		/// <summary>
		/// This master list is copied on each appearing, so removing "Feeds" for one user type
		/// never changes it.
		/// </summary>
		private readonly List<string> _segmentOptions = new List<String> { "All", "Notices", "Events", "News", "Feeds" };

		public NoticeListViewModel()
		{
			_noticeboardManager = AppContainer.Container.Resolve<INoticeboardManager>();
			// The filter command reuses SetListSource, which reads the SegmentedIndex current at
			// the moment it runs.
			NoticeFilter_Clicked = new Command(SetListSource);
			SegmentedIndex = 0;
		}

		public override void OnAppearing()
		{
			base.OnAppearing();
			// Loading is set before the fetch so the empty placeholder stays hidden until data
			// comes back.
			IsLoading = true;

			MessagingCenter.Subscribe<ServiceResultMessage<List<Notice>>>(this, "uk.ac.melvorix.services.noticeboard", UpdateData);

			var segmentOptions = new List<string>(_segmentOptions);

			// For non-staff users four labels remain, so an index of 4 no longer matches any
			// segment; SetListSource's bounds check then does nothing.
			if (AppSettings.PersonType != Enums.UserType.Staff)
			{
				try
				{
					var index = segmentOptions.IndexOf("Feeds");
					if (index != -1)
					{
						segmentOptions.RemoveAt(index);
					}
				}
				catch (ArgumentOutOfRangeException) { }
			}

			SegmentSource = segmentOptions;

			LoadDataAsync();

			Helpers.AnalyticsHelper.LogPageNavigation("Noticeboard page");
		}

		public override void OnDisappearing()
		{
			base.OnDisappearing();

			MessagingCenter.Unsubscribe<ServiceResultMessage<List<Notice>>>(this, "uk.ac.melvorix.services.noticeboard");
		}

		public async Task LoadDataAsync()
		{
			// This initial load keeps the manager's order. The toast shows "REFRESHING..." while
			// the manager is still refreshing and "UPDATED" otherwise, and IsRefreshing mirrors
			// that state.
			AllNotices = new ObservableCollection<Notice>(await _noticeboardManager.GetData(false, false));
			SetListSource();
			IsLoading = _noticeboardManager.IsRefreshing;

			ToastMessage = IsLoading ? "REFRESHING..." : "UPDATED";

			if (IsLoading)
				ToastPage?.LoadingToastIn();
			else
				ToastPage?.LoadingToastOut();

			IsRefreshing = IsLoading;
		}

		private void UpdateData(ServiceResultMessage<List<Notice>> obj)
		{
			if (!obj.HasError)
			{
				// Service results leave out "email" notices and sort by Piority descending as
				// strings, so "2" comes before "1". Ties are broken by end time and then live
				// time, both newest first.
				AllNotices = new ObservableCollection<Notice>(
					obj.Data
						.Where(x => x.Type != "email")
						.OrderByDescending(x => x.Piority)
						.ThenByDescending(x => x.EndDateTime)
						.ThenByDescending(x => x.LiveDateTime)
						.ToList()
				);

				SetListSource();
				ToastMessage = "UPDATED";
			}
			else
			{
				// On error the current list stays as it is; only the toast text changes.
				ToastMessage = "ERROR";
			}

			// Both the success and error paths hide the toast and clear IsRefreshing, which ends a
			// pull-to-refresh.
			IsLoading = _noticeboardManager.IsRefreshing;
			ToastPage?.LoadingToastOut();
			IsRefreshing = false;
		}

		private void SetListSource()
		{
			// Nothing is pushed when the labels or notices are missing, when the index is past the
			// end of the labels, or when the label matches no case.
			if (SegmentSource != null && SegmentedIndex < SegmentSource.Count && AllNotices != null)
			{
				switch (SegmentSource[SegmentedIndex])
				{
					case "All":
						ListDelegate.SetListViewSource(AllNotices);
						break;
					case "Notices":
						ListDelegate.SetListViewSource(Notices);
						break;
					case "Events":
						ListDelegate.SetListViewSource(EventNotices);
						break;
					case "News":
						ListDelegate.SetListViewSource(NewsNotices);
						break;
					case "Feeds":
						ListDelegate.SetListViewSource(FeedNotices);
						break;
					default:
						break;
				}
			}
		}

		public void RemoveNotice(Notice notice, ListView list)
		{
			// The notice is removed from both AllNotices and the list's current ItemsSource, which
			// is a separate collection when a filtered view is showing. The cast requires
			// ItemsSource to be an ObservableCollection<Notice>. The manager then deletes the
			// notice.
			AllNotices.Remove(notice);
			((ObservableCollection<Notice>)list.ItemsSource).Remove(notice);
			_noticeboardManager.DeleteNotice(notice);
		}
	}
}
