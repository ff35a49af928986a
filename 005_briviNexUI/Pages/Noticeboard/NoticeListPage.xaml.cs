/*
 * Shows a list of notices that the view model loads, with a toast message that slides in and out.
 * The constructor makes the page the view model's list delegate, so the view model pushes results
 * back through SetListViewSource and calls LoadingToastIn and LoadingToastOut. ToastPage points at
 * the page only while it is on screen. Pull-to-refresh and the refresh button both call
 * LoadDataAsync.
 */
using System;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using briviNex.UI.Pages.News;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Noticeboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeListPage : BaseViewPage<NoticeListViewModel>, IListViewDelegate<Notice>, ILoadToastPage
    {
        /// <summary>
        /// The toast slides to -40 on UWP phones and to -58 everywhere else.
        /// </summary>
        public int ToastInFinalPos = (Device.RuntimePlatform == Device.UWP) && (Device.Idiom == TargetIdiom.Phone) ? -40 : -58;
        public NoticeListPage()
        {
            InitializeComponent();
            // The delegate methods use NoticeList, which exists only after InitializeComponent.
            ViewModel.ListDelegate = this;
            ViewModel.RefreshCommand = new Command(async () =>
            {
                await ViewModel.LoadDataAsync();
            });
        }

        void NoticeList_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var Notice = e.Item as Notice;
            ((ListView)sender).SelectedItem = null;
            // A Type of "news" opens the news detail page, and any other value opens the notice
            // detail page.
            if (Notice.Type == "news")
            {
                Navigation.PushAsync(new NewsDetailPage(Notice));
            }
            else
            {
                Navigation.PushAsync(new NoticeDetailPage(Notice));
            }

        }


        public void SetListViewSource(ObservableCollection<Notice> source)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null source keeps the current items, and an empty collection hides the list.
                if (source != null)
                {
                    NoticeList.ItemsSource = source;
                    NoticeList.IsVisible = source.Any();
                }
            });
        }

        public bool HasListViewSource
        {
            get
            {
                // This is true once any source is assigned, even an empty one.
                return NoticeList.ItemsSource != null;
            }
        }

        protected override void OnAppearing()
        {
            ViewModel.ToastPage = this;
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.ToastPage = null;
        }

        public void LoadingToastIn()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Moves ToastMessageTranslationY from 0 to ToastInFinalPos over 200 ms, one step
                // every 14 ms.
                new Animation(i => ViewModel.ToastMessageTranslationY = i, 0, ToastInFinalPos).Commit(this, "ToastIn", 14, 200, null, (v, c) =>
                {
                });
            });
        }
        public void LoadingToastOut()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The toast stays in place for 4 seconds, then slides from its current offset back
                // to 0.
                await Task.Delay(4000);

                new Animation(o => ViewModel.ToastMessageTranslationY = o, ViewModel.ToastMessageTranslationY, 0).Commit(this, "ToastOut", 14, 200, null, (v1, c1) =>
                {

                });
            });

        }

        async void Refresh_FabTapped(object sender, System.EventArgs e)
        {
            await ViewModel.LoadDataAsync();
        }
    }
}
