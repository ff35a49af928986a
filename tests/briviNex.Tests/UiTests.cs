/*
 * Drives the app in-process through a text Screen that renders the current page into a
 * StringWriter and reads typed commands. Its tests then check the page tree, the bindings and that
 * output. StartGuest sets the static AppSettings before constructing App, so the first screen
 * matches a guest in test mode, and each caller disposes the Screen it gets back. The remaining
 * tests build pages directly to check XAML loading, binding paths, the navigation and modal
 * stacks, pending alerts and list templates. Two of them swap Console.Error for a writer to read
 * what loading logs, and put the original back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using briviNex.Core.Helpers;
using briviNex.Core.Models.ViewModels;
using briviNex.Tests.Xaml;
using briviNex.UI;
using briviNex.UI.Pages;
using briviNex.UI.Pages.SignIn;
using briviNex.UI.Views;
using Xamarin.Forms;
using Xunit;

namespace briviNex.Tests
{
    /// <summary>
    /// Its tests share static state, AppSettings and Console.Error, which each test sets or
    /// restores itself rather than inheriting it from another.
    /// </summary>
    public class UiTests
    {
        /// <summary>Starts the app as MainActivity does, for a guest in test mode, on the console screen.</summary>
        static (App App, Screen Screen, StringWriter Output) StartGuest()
        {
            Xamarin.Forms.Forms.Init(new briviNex.Droid.MainActivity(), null);
            // These settings are static and are set before App is built; an empty login id with no
            // person type makes the user a guest.
            AppSettings.InTestMode = true;
            AppSettings.UserLoginId = "";
            AppSettings.UserPersonType = null;
            var app = new App();
            var output = new StringWriter();
            var screen = new Screen(app, output);
            // The start is sent before the first Show, so the first rendered screen is the one the
            // app's start lands on.
            app.SendStart();
            screen.Show();
            // The caller owns the Screen and disposes it; App and the writer can still be read
            // afterwards.
            return (app, screen, output);
        }

        [Fact]
        public void The_guest_starts_on_the_onboarding_inside_the_master_page_with_the_guest_tabs_and_drawer()
        {
            var (app, screen, output) = StartGuest();
            using (screen)
            {
                // MainPage is a MasterPage whose current page is a NavigationPage with the
                // onboarding on top.
                var master = Assert.IsType<MasterPage>(app.MainPage);
                Assert.IsType<OnboardPage>(((NavigationPage)master.GetCurrentPage).CurrentPage);
                // The tab bar and the drawer are the contents of two named PageViewContainers in
                // the master page.
                var tabBar = (TabBarPage)master.FindByName<PageViewContainer>("TabbedPageView").Content;
                var drawer = (FeatureDrawerPage)master.FindByName<PageViewContainer>("FeatureDrawer").Content;
                // Assert.Equal compares the sequences element by element, so the guest lists in
                // FeatureHelper fix both the order and the set of tabs and drawer items.
                Assert.Equal(FeatureHelper.GuestTabbedFeatures.Select(f => f.Feature), tabBar.Tabs.Select(f => f.Feature));
                Assert.Equal(FeatureHelper.GuestDrawerFeatures.Select(f => f.Feature), drawer.Items.Select(f => f.Feature));
                // One button in TabButtonsGrid per guest tab feature.
                Assert.Equal(FeatureHelper.GuestTabbedFeatures.Count, tabBar.FindByName<Grid>("TabButtonsGrid").Children.Count);
                Assert.Contains("== Welcome - TESTMODE ==", output.ToString());
                // Each rendered control appears as its automation id in brackets, followed by the
                // control's type.
                Assert.Contains("[t-toolbar-news] TabButtonView:", output.ToString());
                // The drawer is off screen for a guest.
                Assert.DoesNotContain("t-appdrawer-news", output.ToString());
            }
        }

        [Fact]
        public void The_sign_in_button_opens_the_sign_in_page_bound_to_its_view_model()
        {
            var (app, screen, output) = StartGuest();
            using (screen)
            {
                // One command per line: tap an automation id, type text into an entry, then quit
                // ends the run. The trailing back is never executed, because the login page is
                // still on top after Run returns.
                screen.Run(new StringReader("tap t-onboarding-signin\ntype t-username student1\ntype t-password Password1\nquit\nback\n"));
                var navigation = (NavigationPage)((MasterPage)app.MainPage).GetCurrentPage;
                var login = Assert.IsType<LoginPage>(navigation.CurrentPage);
                Assert.Contains("== Sign In (back) ==", output.ToString());
                // One asterisk per character: nine for the nine characters of the typed password.
                Assert.Contains("[t-password] Entry: *********", output.ToString());
                Assert.Equal("student1", login.ViewModel.Username);
                Assert.Equal("Password1", login.ViewModel.Password);
                // If the name lookup returns null, FindButton searches the logical tree by
                // AutomationId instead.
                var button = login.FindByName<Button>("t-signinbtn") ?? FindButton(login, "t-signinbtn");
                // Assert.Same requires the very instance the view model exposes, not just an equal
                // command.
                Assert.Same(login.ViewModel.LoginCommand, button.Command);

                // Execute runs a single command outside Run; back pops the login page and leaves
                // the onboarding on top.
                screen.Execute("back");
                Assert.IsType<OnboardPage>(navigation.CurrentPage);
            }
        }

        [Fact]
        public void Every_page_and_cell_in_the_build_loads_its_xaml()
        {
            var (app, screen, output) = StartGuest();
            // Starting the app only sets up Forms and the settings, so the Screen is disposed at
            // once.
            screen.Dispose();
            var log = new StringWriter();
            var error = Console.Error;
            // Anything written to Console.Error while the pages load lands in log. The original
            // writer is restored in finally, even when an assertion fails.
            Console.SetError(log);
            try
            {
                // Abstract types, open generics and types with no public parameterless constructor
                // are skipped, because Activator.CreateInstance cannot build them. A constructor
                // that throws fails the test.
                foreach (var type in typeof(App).Assembly.GetTypes().Where(t => typeof(Element).IsAssignableFrom(t) && !t.IsAbstract &&
                                                                                 !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null))
                    Assert.NotNull(Activator.CreateInstance(type));
                // A type also counts as failed if loading it only writes a line containing
                // "XAML:".
                Assert.DoesNotContain("XAML:", log.ToString());
            }
            finally
            {
                Console.SetError(error);
            }
        }

        /// <summary>
        /// Depth-first search over LogicalChildren: each child yields either itself, when it is the
        /// matching Button, or the result of searching its own children. Select is lazy, so
        /// FirstOrDefault stops at the first match, and the result is null when nothing matches.
        /// </summary>
        static Button FindButton(Element root, string automationId)
            => root.LogicalChildren.Select(c => c is Button b && b.AutomationId == automationId ? b : FindButton(c, automationId)).FirstOrDefault(b => b != null);

        [Fact]
        public void Bindings_follow_dotted_paths_both_ways_through_converters_and_string_formats()
        {
            var model = new PeopleModel();
            // Setting BindingContext in the initializer applies the page's bindings to this model.
            var page = new BindingTestPage { BindingContext = model };
            var entry = page.FindByName<Entry>("NameEntry");
            var greeting = page.FindByName<Label>("Greeting");
            Assert.Equal("People", page.Title);
            // With no name yet, the greeting is hidden; its visibility follows the name.
            Assert.False(greeting.IsVisible);
            Assert.Equal(17d, greeting.FontSize);

            // Writing to the entry sends the text back along the dotted path Person.Name, and the
            // greeting's string format turns "Ada" into "Hello Ada".
            entry.Text = "Ada";
            Assert.Equal("Ada", model.Person.Name);
            Assert.Equal("Hello Ada", greeting.Text);
            Assert.True(greeting.IsVisible);

            // Replacing Person raises PropertyChanged for Person, so every binding through
            // Person.Name re-resolves against the new object, and the entry and labels follow it.
            model.Person = new Person { Name = "Grace" };
            Assert.Equal("Grace", entry.Text);
            Assert.Equal("Hello Grace", greeting.Text);
            Assert.Equal("Grace", page.FindByName<Label>("Echo").Text);
            var motto = page.FindByName<Label>("Motto");
            Assert.Equal(PeopleModel.Motto, motto.Text);
            ((TapGestureRecognizer)motto.GestureRecognizers[0]).SendTapped(motto);
            // The tap runs the model's Cheer command with the current Person as its parameter,
            // which Cheer stores.
            Assert.Same(model.Person, model.Cheered);

            // Selecting index 1 writes that picker item, "Two", back into Choice.
            page.FindByName<Picker>("Choices").SelectedIndex = 1;
            Assert.Equal("Two", model.Choice);
        }

        [Fact]
        public async Task Pages_come_and_go_on_the_navigation_and_modal_stacks_and_alerts_wait_for_an_answer()
        {
            var app = new Application();
            var first = new ContentPage { Title = "First" };
            var navigation = new NavigationPage(first);
            app.MainPage = navigation;
            // Nothing shows this page, so its appearing is raised by hand.
            navigation.SendAppearing();
            var second = new ContentPage { Title = "Second" };

            await first.Navigation.PushAsync(second);
            // HasAppeared tracks whether a page is on screen now: pushing hides the page below it.
            Assert.False(first.HasAppeared);
            Assert.True(second.HasAppeared);
            // A modal covers the top page, and popping the modal makes that page appear again.
            await second.Navigation.PushModalAsync(new ContentPage());
            Assert.False(second.HasAppeared);
            await second.Navigation.PopModalAsync();
            Assert.True(second.HasAppeared);
            await second.Navigation.PopToRootAsync();
            Assert.Same(first, navigation.CurrentPage);

            // DisplayAlert returns a task that stays pending until the queued alert in
            // Alerts.Pending is answered. "Yes" is the accept choice, so the task resolves to
            // true.
            var answer = first.DisplayAlert("Sign out", "Are you sure?", "Yes", "No");
            var alert = Alerts.Pending.Single();
            Assert.Equal(new[] { "Yes", "No" }, alert.Choices);
            alert.Answer("Yes");
            Assert.True(await answer);
            // Answering removes the alert from the pending list.
            Assert.Empty(Alerts.Pending);
        }

        [Fact]
        public void List_rows_come_from_the_item_template_and_a_missing_path_is_logged_once()
        {
            var log = new StringWriter();
            var error = Console.Error;
            Console.SetError(log);
            try
            {
                var model = new PeopleModel();
                model.People.Add(new Person { Name = "Ada" });
                var page = new BindingTestPage { BindingContext = model };
                var list = page.FindByName<ListView>("People");
                // This person is added after the page is built and still gets a row, so the list
                // follows the collection's changes.
                model.People.Add(new Person { Name = "Grace" });

                // The item template builds one TextCell per person, in collection order.
                Assert.Equal(new[] { "Ada", "Grace" }, list.Rows.Cast<TextCell>().Select(c => c.Text));
                // TapRow raises ItemTapped, which the page stores in Tapped, and it also selects
                // the row's item.
                list.TapRow(1);
                Assert.Same(model.People[1], page.Tapped);
                Assert.Same(model.People[1], list.SelectedItem);
                // One line per row for the template's 'Missing' path: two rows give two lines, so
                // adding the second person did not log the first row's line again.
                Assert.Equal(2, log.ToString().Split('\n').Count(l => l.Contains("'Missing' property not found")));
            }
            finally
            {
                Console.SetError(error);
            }
        }
    }
}
