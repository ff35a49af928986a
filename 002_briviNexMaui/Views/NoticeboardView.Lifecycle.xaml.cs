/*
 * Code-behind for the noticeboard page: the constructor stores the notifications service, loads
 * the XAML and makes the injected view model the binding context. Each time the page appears it
 * reloads notices unless a non-blank search with results is active, and leaving the page makes the
 * tab bar visible. LoadDataTemplate builds one notice row in code: an icon column beside title,
 * date and body labels bound to the item, with light and dark colours looked up by GetResource.
 */
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Helpers.Services;
using briviNex.Maui.ViewModels.Noticeboard;

namespace briviNex.Maui.Views;

// All the XAML files that have [XamlCompilation(XamlCompilationOptions.Compile)] get compiled at build time.
// This gives you:
// - Type safety – any invalid binding paths or missing properties will result in a build error
// - Performance – faster UI performance because it avoids reflection and can skip some runtime checks
// To support this, each XAML file has a code-behind file that calls InitializeComponent in its constructor.
// This loads the layout and hooks up the named controls and event handlers.
// If your view has no corresponding x:Name references and event handlers in the XAML file, then you can omit the code-behind class.

public partial class NoticeboardView : BaseView
{
	/// <summary>
	/// The same instance as BindingContext, kept typed so the lifecycle handlers can read its
	/// search state and trigger loading.
	/// </summary>
	NoticeboardViewModel _viewModel;

	public NoticeboardView(NoticeboardViewModel viewModel, INotificationsService notificationsService)
	{
		_notificationsService = notificationsService;

		InitializeComponent();

		// The binding context is set after InitializeComponent, so the bindings in the loaded
		// layout resolve against this view model.
		this.BindingContext = _viewModel = viewModel;
	}

	protected override async void OnAppearing()
	{
		base.OnAppearing();

		// Reloading is skipped only when a search word is present and has results; for example,
		// "exam" with 3 matches keeps those matches, while a blank word or 0 matches loads all
		// notices.
		if (string.IsNullOrWhiteSpace(_viewModel.SearchWord) || _viewModel.Search.Count == 0)
		{
			await _viewModel.LoadNoticesAsync();
		}
	}

	protected override void OnNavigatedFrom(NavigatedFromEventArgs args)
	{
		// Sets the tab bar visible for this page whenever navigation leaves it, before the base
		// handling runs.
		Shell.SetTabBarIsVisible(this, true);

		base.OnNavigatedFrom(args);
	}

	private static object GetResource(string key)
	{
		// Returns null when there is no current Application or the key is absent, so a theme with
		// a missing key gets a null value.
		return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
	}

	private DataTemplate LoadDataTemplate()
	{
		// The factory runs once per created item, so each row gets its own controls and converter
		// instances.
		return new DataTemplate(() =>
		{
            // Two columns: a fixed 60-unit icon column and a star column that takes the remaining
            // width.
            var parentLayout = new Grid
            {
                ColumnDefinitions =
                {
                    new() { Width = 60 },
                    new() { Width = GridLength.Star }
                },

                Margin = new Thickness(0, 0, 0, 0),

                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new() { Height = GridLength.Auto },
                    new() { Height = GridLength.Star }
                }
            };

            parentLayout.SetAppTheme(View.BackgroundColorProperty,
                                     GetResource("Light-MainBackground"),
                                     GetResource("Dark-MainBackground"));

            var iconLayout = new Grid
            {
                Padding = new Thickness(0, 0, 0, 0),

                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Start
            };

            // The icon is a glyph drawn with a custom icon font, with font auto-scaling off so its
            // size stays 28.
            var icon = new Label
            {
                Padding = new Thickness(0, 20, 0, 0),

                FontAutoScalingEnabled = false,
                FontFamily = "MelvorixIconFont",

                FontSize = 28,

                Text = "\uE027",

                VerticalTextAlignment = TextAlignment.Center
            };

            Grid.SetColumn(icon, 0);

            icon.SetAppTheme(Label.TextColorProperty,
                             GetResource("Light-EventIcon"),
                             GetResource("Dark-EventIcon"));

            iconLayout.Children.Add(icon);

            var cellLayout = new Grid
            {
                Padding = new Thickness(0, 20, 20, 0),

                RowDefinitions =
                {
                    new() { Height = GridLength.Star },
                    new() { Height = GridLength.Star },
                    new() { Height = GridLength.Star },
                    new() { Height = GridLength.Star }
                },

                VerticalOptions = LayoutOptions.Center
            };

            // Placed in the second column of the parent grid; iconLayout keeps the default column
            // 0.
            Grid.SetColumn(cellLayout, 1);

            var title = new Label
            {
                FontFamily = "Lato",
                FontSize = 18,
                LineBreakMode = LineBreakMode.TailTruncation
            };

            Grid.SetRow(title, 0);

            // The title text passes through HtmlStripperConverter with the string parameter "80",
            // where the body below uses "55".
            title.SetBinding(Label.TextProperty,
                             new Binding
                             {
                                 Converter = new HtmlStripperConverter(),
                                 ConverterParameter = "80",
                                 Path = "Title"
                             });

            cellLayout.Children.Add(title);

            var date = new Label
            {
                FontFamily = "Lato",
                FontSize = 16,
                Margin = new Thickness(0, 5, 0, 8)
            };

            Grid.SetRow(date, 1);

            date.SetBinding(Label.TextProperty,
                             new Binding
                             {
                                 Path = "LiveDateTime"
                             });

            cellLayout.Children.Add(date);

            var detail = new Label
            {
                FontFamily = "Lato",
                FontSize = 14,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(0, 0, 0, 25)
            };

            Grid.SetRow(detail, 2);

            detail.SetBinding(Label.TextProperty,
                               new Binding
                               {
                                   Converter = new HtmlStripperConverter(),
                                   ConverterParameter = "55",
                                   Path = "Body"
                               });

            // Sets the body label to render its text as HTML after the binding has been set.
            detail.SetValue(Label.TextTypeProperty, TextType.Html);

            cellLayout.Children.Add(detail);

            parentLayout.Children.Add(iconLayout);
            parentLayout.Children.Add(cellLayout);

            // Light/dark separator

            var separator = new BoxView
            {
                Margin = new Thickness(60, 0, 35, 0),

                HeightRequest = 3
            };

            Grid.SetRow(separator, 3);

            Grid.SetColumnSpan(separator, 2);

            separator.SetAppTheme(BoxView.ColorProperty,
                                  GetResource("Light-ListSeparator"),
                                  GetResource("Dark-ListSeparator"));

            parentLayout.Children.Add(separator);

			return parentLayout;
        });
    }
}
