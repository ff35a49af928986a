// Stand-in for the phone's screen and touch under Xamarin.Forms' Android platform, on a console: it prints the page
// on top (its title, then each visible element in order with its AutomationId or x:Name and its text or value, list
// rows through their templates, and the alerts waiting for an answer) and carries out commands: tap ID-or-text (or a
// web page's link text; "tap on 1" taps the second element shown that says "on"), type ID text, pick ID index (a
// picker's choice, a segment, a carousel's slide, a calendar swiped index periods on, back when negative), item ID
// index (tap a list row), refresh ID (pull a list), scan CODE (a code held up to the camera of the scanner view on
// screen), alert answer, back, show, quit. It is the main thread: work queued with Device.BeginInvokeOnMainThread and
// awaited continuations run on it, and it lets queued work settle before it prints. The Android stand-in's
// LoadApplication drives it; a test can drive it with a reader and a writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Xamarin.Forms
{
    public class Screen : SynchronizationContext, IPlatformServices, IDisposable
    {
        /// <summary>
        /// Every page is laid out to this fixed 400 by 800, whatever the device; Xamarin.Forms'
        /// Android renderers size pages to the real window.
        /// </summary>
        public const double ScreenWidth = 400;
        public const double ScreenHeight = 800;

        readonly Application app;
        readonly System.IO.TextWriter output;
        readonly IPlatformServices previousServices;
        readonly Queue<(Action Work, bool IsTimer)> queue = new Queue<(Action, bool)>();
        readonly List<Uri> openedUris = new List<Uri>();
        List<Page> shownPages = new List<Page>();
        bool disposed;

        public Screen(Application app, System.IO.TextWriter output)
        {
            this.app = app;
            this.output = output;
            previousServices = Device.PlatformServices;
            Device.PlatformServices = this;
        }

        /// <summary>
        /// Hands the main thread back to whatever served it before the screen. Work still queued for the screen, or queued
        /// later by what the app had started, runs on the thread pool: the app's work goes on once the console stops reading.
        /// </summary>
        public void Dispose()
        {
            Device.PlatformServices = previousServices;
            lock (queue)
            {
                disposed = true;
                while (queue.Count > 0)
                {
                    var next = queue.Dequeue();
                    Enqueue(next.Work, next.IsTimer);
                }
            }
        }

        /// <summary>How long the queue must stay quiet before the screen prints, and the most a settle may take.</summary>
        public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(300);
        public TimeSpan MaxSettle { get; set; } = TimeSpan.FromSeconds(10);

        public IReadOnlyList<Uri> OpenedUris => openedUris;

        string IPlatformServices.RuntimePlatform => Device.Android;

        /// <summary>
        /// Until Dispose, work queued here or through Post runs only while Settle runs on the
        /// thread that called Execute, Show or Run; Android's main looper runs it whenever the main
        /// thread is free.
        /// </summary>
        void IPlatformServices.BeginInvokeOnMainThread(Action action) => Enqueue(action, false);

        /// <summary>
        /// Each tick is queued on a fixed period whether or not the last one has run, so ticks
        /// gathered between commands run back to back at the next settle, and after Dispose they
        /// are dropped and the callback stops; Xamarin.Forms on Android schedules the next tick
        /// only after the callback returns true.
        /// </summary>
        void IPlatformServices.StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Enqueue(() =>
            {
                if (!callback())
                    timer.Dispose();
            }, true), null, interval, interval);
        }

        /// <summary>
        /// The address is only recorded, printed once as an opened line and then cleared; no
        /// browser or other activity is started, as Xamarin.Forms on Android would do.
        /// </summary>
        void IPlatformServices.OpenUriAction(Uri uri)
        {
            lock (openedUris)
                openedUris.Add(uri);
        }

        public override void Post(SendOrPostCallback d, object state) => Enqueue(() => d(state), false);

        /// <summary>
        /// Runs the callback at once on the caller's thread, wherever that is; Android's
        /// main-thread context runs Send on the main thread and makes other threads wait for it.
        /// </summary>
        public override void Send(SendOrPostCallback d, object state) => d(state);

        void Enqueue(Action action, bool isTimer)
        {
            lock (queue)
            {
                if (disposed)
                {
                    if (!isTimer)
                        ThreadPool.QueueUserWorkItem(_ => RunQueued(action));
                    return;
                }
                queue.Enqueue((action, isTimer));
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Reads commands until the input ends or says quit, printing the screen after each.</summary>
        public void Run(System.IO.TextReader input)
        {
            Show();
            string line;
            while ((line = input.ReadLine()) != null && line.Trim() != "quit")
                Execute(line);
        }

        /// <summary>Lets queued work settle, then prints the page on top.</summary>
        public void Show() => Execute("show");

        public void Execute(string line)
        {
            line = line.Trim();
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            Enqueue(() =>
            {
                try
                {
                    if (!Perform(command, rest))
                        output.WriteLine("? " + line);
                }
                catch (Exception e)
                {
                    output.WriteLine("! " + e.GetType().Name + ": " + e.Message);
                }
            }, false);
            Settle();
            output.Write(Print());
            output.Flush();
        }

        static void RunQueued(Action work)
        {
            try
            {
                work();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Unhandled exception on the main thread: " + e);
            }
        }

        /// <summary>Runs queued work on this thread until nothing new has come for a while.</summary>
        public void Settle()
        {
            var previous = Current;
            SetSynchronizationContext(this);
            try
            {
                // Work still queued when MaxSettle runs out waits until the next command settles
                // again, while a real main thread keeps running it.
                var end = DateTime.UtcNow + MaxSettle;
                var quietUntil = DateTime.UtcNow + Quiet;
                while (DateTime.UtcNow < end)
                {
                    (Action Work, bool IsTimer) next = (null, false);
                    lock (queue)
                    {
                        if (queue.Count == 0)
                            Monitor.Wait(queue, TimeSpan.FromMilliseconds(20));
                        if (queue.Count > 0)
                            next = queue.Dequeue();
                    }
                    if (next.Work != null)
                    {
                        RunQueued(next.Work);
                        if (!next.IsTimer)
                            quietUntil = DateTime.UtcNow + Quiet;
                    }
                    else if (UpdateShownPages())
                        quietUntil = DateTime.UtcNow + Quiet;
                    else if (DateTime.UtcNow > quietUntil)
                        break;
                }
            }
            finally
            {
                SetSynchronizationContext(previous);
            }
        }

        /// <summary>Lays out the pages on screen and tells them when they come and go, as renderers would.</summary>
        bool UpdateShownPages()
        {
            var pages = new List<Page>();
            var top = app.TopPage;
            if (top != null)
                CollectPages(top, pages);
            var changed = false;
            foreach (var page in shownPages.Where(p => !pages.Contains(p)))
            {
                page.SendDisappearing();
                changed = true;
            }
            foreach (var page in pages.Where(p => !p.HasAppeared))
            {
                page.SendAppearing();
                changed = true;
            }
            shownPages = pages;
            return changed;
        }

        static void CollectPages(Page page, List<Page> pages)
        {
            if (page.Width != ScreenWidth)
                page.Layout(new Rectangle(0, 0, ScreenWidth, ScreenHeight));
            pages.Add(page);
            foreach (var child in Children(page))
                Collect(child, pages);
        }

        static void Collect(object element, List<Page> pages)
        {
            if (element is Page page)
            {
                CollectPages(page, pages);
                return;
            }
            foreach (var child in Children(element))
                Collect(child, pages);
        }

        /// <summary>What an element shows inside it: its children, its content, or a page it hosts.</summary>
        static IEnumerable<object> Children(object element)
        {
            switch (element)
            {
                case NavigationPage navigationPage:
                    return new object[] { navigationPage.CurrentPage };
                case CarouselPage carouselPage:
                    return new object[] { carouselPage.CurrentPage };
                case ListView _:
                    return new object[0];
                case Element e:
                    var hosted = e.GetType().GetProperty("Content", BindingFlags.Public | BindingFlags.Instance);
                    if (hosted != null && typeof(Page).IsAssignableFrom(hosted.PropertyType))
                        return new object[] { hosted.GetValue(e) }.Where(p => p != null);
                    return e.LogicalChildren;
            }
            return new object[0];
        }

        static bool IsShown(object element)
            => !(element is VisualElement visual) || visual.IsVisible && visual.Opacity > 0 && visual.HeightRequest != 0 && visual.WidthRequest != 0 &&
               Math.Abs(visual.TranslationX) < ScreenWidth && Math.Abs(visual.TranslationY) < ScreenHeight;

        /// <summary>The elements on screen, in order, with the list rows' contents.</summary>
        IEnumerable<Element> ShownElements()
        {
            var top = app.TopPage;
            return top == null ? new Element[0] : Walk(top);
        }

        static IEnumerable<Element> Walk(object element)
        {
            if (!(element is Element e) || !IsShown(element))
                yield break;
            yield return e;
            var children = element is ListView list ? new[] { list.Header }.Concat(list.Rows).Concat(new[] { list.Footer }) : Children(element);
            foreach (var child in children)
                foreach (var shown in Walk(child))
                    yield return shown;
        }

        static string Id(Element e) => e.AutomationId ?? e.StyleId;

        /// <summary>An icon font's glyphs (private-use characters) show as nothing on a console.</summary>
        static string TextOf(Element e)
        {
            var text = RawTextOf(e);
            return text != null && text.All(c => c >= '\ue000' && c <= '\uf8ff') ? null : text;
        }

        static string RawTextOf(Element e)
        {
            switch (e)
            {
                case Label label:
                    return label.Text;
                case Button button:
                    return button.Text;
                case Entry entry when entry.IsPassword:
                    return string.IsNullOrEmpty(entry.Text) ? "(" + entry.Placeholder + ")" : new string('*', entry.Text.Length);
                case InputView input:
                    return string.IsNullOrEmpty(input.Text) ? "(" + input.Placeholder + ")" : input.Text;
                case Switch toggle:
                    return toggle.IsToggled ? "on" : "off";
                case Picker picker:
                    return (picker.SelectedItem == null ? "(" + picker.Title + ")" : picker.DisplayOf(picker.SelectedItem)) + " of " + (picker.ItemsSource?.Count ?? 0);
                case ActivityIndicator indicator:
                    return indicator.IsRunning ? "(busy)" : null;
                case TextCell cell:
                    return cell.Text + (string.IsNullOrEmpty(cell.Detail) ? "" : " | " + cell.Detail);
                case WebView web:
                    return "(web page)" + HeadingOf((web.Source as HtmlWebViewSource)?.Html) + (string.IsNullOrEmpty(web.Text) ? "" : ": " + web.Text);
            }
            var pins = e.GetType().GetProperty("Pins")?.GetValue(e) as IEnumerable;
            if (pins != null)
                return string.Join(" | ", pins.Cast<object>().Select(p => "pin " + p.GetType().GetProperty("Label")?.GetValue(p)));
            var segments = e.GetType().GetProperty("ItemsSource")?.GetValue(e) as IEnumerable<string>;
            var selected = e.GetType().GetProperty("SelectedSegment")?.GetValue(e);
            if (segments != null)
                return string.Join(" | ", segments.Select((s, i) => Equals(i, selected) ? "[" + s + "]" : s));
            return null;
        }

        /// <summary>A web page shows its first heading, so that one page can be told from another.</summary>
        static string HeadingOf(string html)
        {
            var match = System.Text.RegularExpressions.Regex.Match(html ?? "", "<h1[^>]*>(.*?)</h1>", System.Text.RegularExpressions.RegexOptions.Singleline);
            return match.Success ? " " + System.Text.RegularExpressions.Regex.Replace(match.Groups[1].Value, "<[^>]+>", "").Trim() : "";
        }

        static bool IsTappable(Element e) => e is Button || e is Switch || e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();

        string Print()
        {
            var text = new System.Text.StringBuilder();
            var top = app.TopPage;
            text.AppendLine("----");
            var skipInside = new HashSet<Element>();
            foreach (var e in ShownElements())
            {
                if (e.Parent != null && skipInside.Contains(e.Parent))
                {
                    skipInside.Add(e);
                    continue;
                }
                if (e is Page page)
                {
                    if (!string.IsNullOrEmpty(page.Title))
                        text.AppendLine("== " + page.Title + (page.Navigation.NavigationStack.Count > 1 ? " (back)" : "") + " ==");
                    if (page is CarouselPage carousel)
                        text.AppendLine((Id(page) != null ? "[" + Id(page) + "] " : "") + "CarouselPage: slide " +
                                        (carousel.Children.IndexOf(carousel.CurrentPage) + 1) + " of " + carousel.Children.Count);
                    continue;
                }
                if (e is Cell cell && cell.Parent is ListView list)
                {
                    var index = list.Rows.ToList().IndexOf(cell);
                    var value = cell is ViewCell viewCell
                        ? string.Join(" | ", Walk(viewCell.View).Select(TextOf).Where(t => !string.IsNullOrEmpty(t)))
                        : TextOf(cell);
                    text.AppendLine("  [" + (Id(list) ?? "list") + " " + index + "] " + value);
                    skipInside.Add(cell);
                    continue;
                }
                var id = Id(e);
                var shown = TextOf(e);
                if (IsTappable(e) && !(e is Button) && !(e is Switch) && !(e is Label))
                {
                    shown = string.Join(" ", Walk(e).Skip(1).Select(TextOf).Where(t => !string.IsNullOrEmpty(t)));
                    skipInside.Add(e);
                }
                if (e is ListView listView)
                    shown = (listView.IsRefreshing ? "(refreshing) " : "") + listView.Rows.Count + " rows";
                if (string.IsNullOrEmpty(shown) && (id == null || !IsTappable(e)))
                    continue;
                text.AppendLine((id != null ? "[" + id + "] " : "") + e.GetType().Name + ": " + shown);
            }
            foreach (var alert in Alerts.Pending)
                text.AppendLine("! " + (alert.IsActionSheet ? "Choose" : "Alert") + ": " + alert.Title +
                                (string.IsNullOrEmpty(alert.Message) ? "" : " - " + alert.Message) + " " +
                                string.Join(" ", alert.Choices.Select(c => "[" + c + "]")));
            lock (openedUris)
            {
                foreach (var uri in openedUris)
                    text.AppendLine("> opened " + uri);
                openedUris.Clear();
            }
            return text.ToString();
        }

        Element Find(string idOrText, Func<Element, bool> kind = null)
        {
            var shown = ShownElements().Where(e => kind == null || kind(e)).ToList();
            return shown.FirstOrDefault(e => Id(e) == idOrText)
                   ?? shown.FirstOrDefault(e => string.Equals(TextOf(e), idOrText, StringComparison.OrdinalIgnoreCase))
                   ?? shown.FirstOrDefault(e => e is InputView input && input.Placeholder == idOrText)
                   // "ID-or-text N": the Nth element shown with that id or text, from 0.
                   ?? (Split(idOrText) is var (text, n) && int.TryParse(n, out var index)
                       ? shown.Where(e => Id(e) == text || string.Equals(TextOf(e), text, StringComparison.OrdinalIgnoreCase)).ElementAtOrDefault(index) : null);
        }

        static (string Id, string Index) Split(string text)
        {
            var space = text.LastIndexOf(' ');
            return space < 0 ? (text, "") : (text.Substring(0, space), text.Substring(space + 1));
        }

        bool Perform(string command, string rest)
        {
            switch (command)
            {
                case "show":
                case "":
                    return true;
                case "tap":
                    return Tap(Find(rest)) || ShownElements().OfType<WebView>().Any(web => web.TapLink(rest));
                case "type":
                {
                    var space = rest.IndexOf(' ');
                    var input = Find(space < 0 ? rest : rest.Substring(0, space), e => e is InputView) as InputView;
                    if (input == null)
                        return false;
                    // The whole text lands in one assignment, so TextChanged fires once with the
                    // full text rather than once per key, as Android's keyboard would send it.
                    input.Text = space < 0 ? "" : rest.Substring(space + 1);
                    // The key that ends the typing is pressed after the text's bindings have taken it.
                    Enqueue(() =>
                    {
                        (input as Entry)?.SendCompleted();
                        (input as SearchBar)?.OnSearchButtonPressed();
                    }, false);
                    return true;
                }
                case "pick":
                {
                    var (id, index) = Split(rest);
                    var element = Find(id);
                    if (element is Picker picker)
                        picker.SelectedIndex = int.Parse(index);
                    else if (element is CarouselPage carousel)
                        carousel.CurrentPage = carousel.Children[int.Parse(index)];
                    else if (element?.GetType().GetProperty("SelectedSegment") is PropertyInfo segment)
                        segment.SetValue(element, int.Parse(index));
                    else if (element?.GetType().GetMethod("Swipe") is MethodInfo swipe)
                        swipe.Invoke(element, new object[] { int.Parse(index) });
                    else
                        return false;
                    return true;
                }
                case "item":
                {
                    var (id, index) = Split(rest);
                    if (!(Find(id, e => e is ListView) is ListView list))
                        return false;
                    list.TapRow(int.Parse(index));
                    return true;
                }
                case "refresh":
                {
                    if (!(Find(rest, e => e is ListView) is ListView list))
                        return false;
                    list.BeginRefresh();
                    return true;
                }
                case "scan":
                {
                    var scanner = ShownElements().FirstOrDefault(e => e.GetType().GetMethod("Scan", new[] { typeof(string) }) != null);
                    scanner?.GetType().GetMethod("Scan", new[] { typeof(string) }).Invoke(scanner, new object[] { rest });
                    return scanner != null;
                }
                case "alert":
                {
                    var alert = Alerts.Pending.FirstOrDefault();
                    var choice = alert?.Choices.FirstOrDefault(c => string.Equals(c, rest, StringComparison.OrdinalIgnoreCase))
                                 ?? (int.TryParse(rest, out var n) ? alert?.Choices.ElementAtOrDefault(n) : null);
                    if (choice == null)
                        return false;
                    alert.Answer(choice);
                    return true;
                }
                // With no modal page and nothing the main page pops, back does nothing here; on
                // Android an unhandled back press goes on to the activity's default handling.
                case "back":
                    if (app.TopPage != app.MainPage)
                        app.MainPage.Navigation.PopModalAsync();
                    else if (!app.MainPage.SendBackButtonPressed() && app.MainPage is NavigationPage navigationPage)
                        navigationPage.PopAsync();
                    return true;
            }
            return false;
        }

        static bool Tap(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                switch (e)
                {
                    case Button button:
                        button.SendClicked();
                        return true;
                    case Switch toggle:
                        // The switch flips without any check of IsEnabled, whereas Android ignores
                        // touches on a disabled switch.
                        toggle.IsToggled = !toggle.IsToggled;
                        return true;
                    case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                        foreach (var gesture in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                            gesture.SendTapped(view);
                        return true;
                    case Cell cell when cell.Parent is ListView list:
                        list.TapRow(list.Rows.ToList().IndexOf(cell));
                        return true;
                }
            }
            return false;
        }
    }
}
