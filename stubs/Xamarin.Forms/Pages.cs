// Stand-in for Xamarin.Forms' pages, navigation and Application. Navigation is real: a NavigationPage keeps its
// stack, the Application keeps the modal stack, and pages get OnAppearing/OnDisappearing as they come and go.
// DisplayAlert and DisplayActionSheet wait for an answer from whoever answers Alerts (the console screen, or a test).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        IReadOnlyList<Page> ModalStack { get; }
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        void RemovePage(Page page);
        void InsertPageBefore(Page page, Page before);
    }

    /// <summary>A question on screen: an alert (Buttons are accept and cancel) or an action sheet.</summary>
    public class AlertRequest
    {
        readonly TaskCompletionSource<string> answer = new TaskCompletionSource<string>();

        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string Accept { get; internal set; }
        public string Cancel { get; internal set; }
        public string Destruction { get; internal set; }
        public IReadOnlyList<string> Buttons { get; internal set; }
        public bool IsActionSheet { get; internal set; }
        internal Task<string> Answered => answer.Task;

        /// <summary>The choices, in the order the screen lists them.</summary>
        public IEnumerable<string> Choices
            => new[] { Destruction }.Concat(Buttons ?? new string[0]).Concat(new[] { Accept, Cancel }).Where(c => c != null);

        public void Answer(string choice)
        {
            Alerts.Remove(this);
            answer.TrySetResult(choice);
        }
    }

    /// <summary>The alerts and action sheets waiting for an answer, oldest first.</summary>
    public static class Alerts
    {
        static readonly List<AlertRequest> pending = new List<AlertRequest>();

        public static event Action<AlertRequest> Raised;

        public static IReadOnlyList<AlertRequest> Pending
        {
            get
            {
                lock (pending)
                    return pending.ToList();
            }
        }

        internal static Task<string> Ask(AlertRequest request)
        {
            lock (pending)
                pending.Add(request);
            Raised?.Invoke(request);
            return request.Answered;
        }

        internal static void Remove(AlertRequest request)
        {
            lock (pending)
                pending.Remove(request);
        }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page));
        public static readonly BindableProperty IsBusyProperty = BindableProperty.Create(nameof(IsBusy), typeof(bool), typeof(Page), false);

        INavigation navigation;

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        /// <summary>
        /// A plain property here, so styles and bindings cannot reach it; Xamarin.Forms backs
        /// Page.Padding with PaddingProperty, as it backs BarBackgroundColor and BarTextColor on
        /// NavigationPage.
        /// </summary>
        public Thickness Padding { get; set; }
        /// <summary>
        /// A string here, where Xamarin.Forms types Page.Icon as an image source.
        /// </summary>
        public string Icon { get; set; }

        public INavigation Navigation => navigation ?? (navigation = new PageNavigation(this));

        /// <summary>Whether the page is on screen: between OnAppearing and OnDisappearing.</summary>
        public bool HasAppeared { get; private set; }

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        /// <summary>
        /// Always false here, and NavigationPage does not override it, so a back press never pops;
        /// Xamarin.Forms' NavigationPage first asks its current page, then pops when more than one
        /// page is stacked.
        /// </summary>
        protected virtual bool OnBackButtonPressed() => false;

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        public void SendAppearing()
        {
            if (HasAppeared)
                return;
            HasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            (this as NavigationPage)?.CurrentPage?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!HasAppeared)
                return;
            HasAppeared = false;
            (this as NavigationPage)?.CurrentPage?.SendDisappearing();
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Empty here; in Xamarin.Forms it sizes and lays out the page again.
        /// </summary>
        public void ForceLayout()
        {
        }

        public Task DisplayAlert(string title, string message, string cancel)
            => Alerts.Ask(new AlertRequest { Title = title, Message = message, Cancel = cancel });

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
            => await Alerts.Ask(new AlertRequest { Title = title, Message = message, Accept = accept, Cancel = cancel }) == accept;

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
            => Alerts.Ask(new AlertRequest { Title = title, Cancel = cancel, Destruction = destruction, Buttons = buttons, IsActionSheet = true });
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: ReplaceLogicalChild);

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    [ContentProperty(nameof(Children))]
    public class CarouselPage : Page
    {
        public CarouselPage()
        {
            var children = new ObservableCollection<ContentPage>();
            // Only new items become logical children; a removed page keeps this page as Parent,
            // whereas Xamarin.Forms' MultiPage detaches it.
            children.CollectionChanged += (s, e) =>
            {
                foreach (ContentPage child in e.NewItems ?? new ContentPage[0])
                    AddLogicalChild(child);
            };
            Children = children;
        }

        public IList<ContentPage> Children { get; }

        public ContentPage CurrentPage
        {
            get => currentPage ?? Children.FirstOrDefault();
            set => currentPage = value;
        }

        ContentPage currentPage;
    }

    public class NavigationPage : Page
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(NavigationPage), true);
        public static readonly BindableProperty BackButtonTitleProperty = BindableProperty.CreateAttached("BackButtonTitle", typeof(string), typeof(NavigationPage), null);

        readonly List<Page> stack = new List<Page>();

        public NavigationPage()
        {
        }

        public NavigationPage(Page root)
        {
            Push(root);
        }

        public Color BarBackgroundColor { get; set; }
        public Color BarTextColor { get; set; }
        public Page CurrentPage => stack.LastOrDefault();
        public Page RootPage => stack.FirstOrDefault();
        internal IReadOnlyList<Page> Stack => stack;

        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);

        public static void SetBackButtonTitle(BindableObject page, string value) => page.SetValue(BackButtonTitleProperty, value);

        public Task PushAsync(Page page) => PushAsync(page, true);

        /// <summary>
        /// The animated flag is ignored here and by every other overload: no transition plays and
        /// the returned task is already complete, while Xamarin.Forms completes it after the
        /// animation.
        /// </summary>
        public Task PushAsync(Page page, bool animated)
        {
            var previous = CurrentPage;
            Push(page);
            if (HasAppeared)
            {
                previous?.SendDisappearing();
                page.SendAppearing();
            }
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated)
        {
            if (stack.Count < 2)
                return Task.FromResult<Page>(null);
            var page = CurrentPage;
            Remove(page);
            return Task.FromResult(page);
        }

        public async Task PopToRootAsync()
        {
            while (stack.Count > 1)
                await PopAsync();
        }

        internal void Remove(Page page)
        {
            var wasCurrent = page == CurrentPage;
            if (wasCurrent && HasAppeared)
                page.SendDisappearing();
            stack.Remove(page);
            RemoveLogicalChild(page);
            if (wasCurrent && HasAppeared)
                CurrentPage?.SendAppearing();
        }

        internal void Insert(Page page, Page before)
        {
            // A before page that is not on the stack makes List.Insert throw
            // ArgumentOutOfRangeException; Xamarin.Forms checks first and throws
            // ArgumentException.
            stack.Insert(stack.IndexOf(before), page);
            AddLogicalChild(page);
        }

        void Push(Page page)
        {
            stack.Add(page);
            AddLogicalChild(page);
        }
    }

    /// <summary>Page.Navigation: the pushes go to the NavigationPage that holds the page, the modal ones to the Application.</summary>
    class PageNavigation : INavigation
    {
        readonly Page page;

        public PageNavigation(Page page)
        {
            this.page = page;
        }

        NavigationPage Host
        {
            get
            {
                for (Element e = page; e != null; e = e.Parent)
                    if (e is NavigationPage navigationPage)
                        return navigationPage;
                throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
            }
        }

        static List<Page> Modals => Application.Current?.Modals ?? new List<Page>();

        public IReadOnlyList<Page> NavigationStack
        {
            get
            {
                for (Element e = page; e != null; e = e.Parent)
                    if (e is NavigationPage navigationPage)
                        return navigationPage.Stack;
                return new[] { page };
            }
        }

        public IReadOnlyList<Page> ModalStack => Modals.ToList();

        public Task PushAsync(Page page) => Host.PushAsync(page);

        public Task PushAsync(Page page, bool animated) => Host.PushAsync(page);

        public Task<Page> PopAsync() => Host.PopAsync();

        public Task<Page> PopAsync(bool animated) => Host.PopAsync();

        public Task PopToRootAsync() => Host.PopToRootAsync();

        public Task PopToRootAsync(bool animated) => Host.PopToRootAsync();

        public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

        public Task PushModalAsync(Page modal, bool animated)
        {
            var app = Application.Current;
            var below = app?.TopPage;
            app?.Modals.Add(modal);
            below?.SendDisappearing();
            modal.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var app = Application.Current;
            var modal = app?.Modals.LastOrDefault();
            if (modal == null)
                return Task.FromResult<Page>(null);
            app.Modals.Remove(modal);
            modal.SendDisappearing();
            app.TopPage?.SendAppearing();
            return Task.FromResult(modal);
        }

        public void RemovePage(Page removed) => Host.Remove(removed);

        public void InsertPageBefore(Page inserted, Page before) => Host.Insert(inserted, before);
    }

    public class Application : Element
    {
        Page mainPage;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; set; }

        public Page MainPage
        {
            get => mainPage;
            set
            {
                mainPage = value;
                if (value != null)
                    value.Parent = this;
            }
        }

        public ResourceDictionary Resources { get; set; } = new ResourceDictionary();

        internal List<Page> Modals { get; } = new List<Page>();

        /// <summary>The page on top: the last modal page, or the main page.</summary>
        public Page TopPage => Modals.LastOrDefault() ?? MainPage;

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }

        public void SendStart() => OnStart();

        public void SendSleep() => OnSleep();

        public void SendResume() => OnResume();
    }
}
