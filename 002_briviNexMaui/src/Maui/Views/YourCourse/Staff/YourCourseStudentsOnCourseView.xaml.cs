/*
 * Builds the staff students-on-course page in code: a title bound to PageTitle, three bound filter
 * pickers above a student list, and a message shown when the list is empty.
 */
#pragma warning disable IDE1006 // Naming Styles
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace briviNex.Maui.Views.YourCourse.Staff;

public partial class YourCourseStudentsOnCourseView : BaseView
{
	private void InitializeComponent()
	{
		INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);

		var studentTemplateLoader = new StudentTemplateLoader { root = this };
		var studentTemplate = new DataTemplate(studentTemplateLoader.LoadDataTemplate);
		Resources = new ResourceDictionary { { "StudentTemplate", studentTemplate } };

		this.SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

		var titleLabel = new Label
		{
			FontSize = 24,
			HorizontalOptions = LayoutOptions.Start,
			TextColor = Colors.White,
			VerticalOptions = LayoutOptions.Center
		};
		titleLabel.SetBinding(Label.TextProperty, new Binding("PageTitle"));
		var titleGrid = new Grid();
		titleGrid.Children.Add(titleLabel);
		Shell.SetTitleView(this, titleGrid);

		var black = (Color)FindStaticResource("Black");
		var white = (Color)FindStaticResource("White");
		var lightBackground = (Color)FindStaticResource("Light-MainBackgroundAlt");
		var darkBackground = (Color)FindStaticResource("Dark-WhiteToGrey");

		var rootGrid = new Grid
		{
			RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
		};
		rootGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightBackground, darkBackground);

		var courseFilters = new StackLayout();
		nameScope.RegisterName("CourseFilters", courseFilters);
		if (courseFilters.StyleId == null)
			courseFilters.StyleId = "CourseFilters";

		// Year filter
		var yearLabel = new Label
		{
			Margin = new Thickness(5, 0, 5, 0),
			FontSize = 16,
			Text = "Year:",
			VerticalOptions = LayoutOptions.Center
		};
		yearLabel.SetAppThemeColor(Label.TextColorProperty, black, white);

		var yearPicker = new Picker
		{
			Margin = new Thickness(0, 2, 0, 0),
			FontSize = 16,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ItemDisplayBinding = new Binding("Text"),
			VerticalOptions = LayoutOptions.Center
		};
		nameScope.RegisterName("YearPicker", yearPicker);
		if (yearPicker.StyleId == null)
			yearPicker.StyleId = "YearPicker";
		yearPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("Course.YearOptions"));
		yearPicker.SelectedIndex = 0;
		yearPicker.SelectedIndexChanged += OnPickerSelectedIndexChanged;
		yearPicker.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedYear"));
		yearPicker.SetAppThemeColor(Picker.TextColorProperty, black, white);

		var dropDownYearButton = new ImageButton
		{
			Margin = new Thickness(0, 0, 10, 0),
			Padding = new Thickness(10),
			Aspect = Aspect.AspectFit,
			HeightRequest = 50,
			HorizontalOptions = LayoutOptions.Start,
			WidthRequest = 20
		};
		Grid.SetColumn(dropDownYearButton, 1);
		dropDownYearButton.SetBinding(ImageButton.CommandProperty, new Binding("DropDownYearButtonCommand"));
		dropDownYearButton.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "dropdown_arrow.png", "dropdown_white_arrow.png");

		var yearRow = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Children = { yearLabel, yearPicker, dropDownYearButton }
		};
		var yearGrid = new Grid
		{
			Padding = new Thickness(0, 5),
			RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
			Children = { yearRow }
		};
		courseFilters.Children.Add(yearGrid);
		courseFilters.Children.Add(new BoxView
		{
			BackgroundColor = Color.FromRgb(221, 221, 221),
			HeightRequest = 1,
			HorizontalOptions = LayoutOptions.FillAndExpand
		});

		// Mode of study filter
		var modeLabel = new Label
		{
			Margin = new Thickness(5, 0, 5, 0),
			FontSize = 16,
			Text = "Mode of Study:",
			VerticalOptions = LayoutOptions.Center
		};
		modeLabel.SetAppThemeColor(Label.TextColorProperty, black, white);

		var modePicker = new Picker
		{
			Margin = new Thickness(0, 2, 0, 0),
			FontSize = 16,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ItemDisplayBinding = new Binding("Text"),
			VerticalOptions = LayoutOptions.Center
		};
		nameScope.RegisterName("ModePicker", modePicker);
		if (modePicker.StyleId == null)
			modePicker.StyleId = "ModePicker";
		modePicker.SetBinding(Picker.ItemsSourceProperty, new Binding("Course.AttendanceModeOptions"));
		modePicker.SelectedIndex = 0;
		modePicker.SelectedIndexChanged += OnPickerSelectedIndexChanged;
		modePicker.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedAttendance"));
		modePicker.SetAppThemeColor(Picker.TextColorProperty, black, white);

		var dropDownModeButton = new ImageButton
		{
			Margin = new Thickness(0, 0, 10, 0),
			Padding = new Thickness(10),
			Aspect = Aspect.AspectFit,
			HeightRequest = 50,
			HorizontalOptions = LayoutOptions.Start,
			WidthRequest = 20
		};
		Grid.SetColumn(dropDownModeButton, 1);
		dropDownModeButton.SetBinding(ImageButton.CommandProperty, new Binding("DropDownModeButtonCommand"));
		dropDownModeButton.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "dropdown_arrow.png", "dropdown_white_arrow.png");

		var modeRow = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Children = { modeLabel, modePicker, dropDownModeButton }
		};
		var modeGrid = new Grid
		{
			Padding = new Thickness(0, 5),
			RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
			Children = { modeRow }
		};
		courseFilters.Children.Add(modeGrid);
		courseFilters.Children.Add(new BoxView
		{
			BackgroundColor = Color.FromRgb(221, 221, 221),
			HeightRequest = 1,
			HorizontalOptions = LayoutOptions.FillAndExpand
		});

		// Occurrence filter
		var occurrenceLabel = new Label
		{
			Margin = new Thickness(5, 0, 5, 0),
			FontSize = 16,
			Text = "Occurrence:",
			VerticalOptions = LayoutOptions.Center
		};
		occurrenceLabel.SetAppThemeColor(Label.TextColorProperty, black, white);

		var occPicker = new Picker
		{
			Margin = new Thickness(0, 2, 0, 0),
			FontSize = 16,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			ItemDisplayBinding = new Binding("Text"),
			VerticalOptions = LayoutOptions.Center
		};
		nameScope.RegisterName("OccPicker", occPicker);
		if (occPicker.StyleId == null)
			occPicker.StyleId = "OccPicker";
		occPicker.SetBinding(Picker.ItemsSourceProperty, new Binding("Course.OccurrencesOptions"));
		occPicker.SelectedIndex = 0;
		occPicker.SelectedIndexChanged += OnPickerSelectedIndexChanged;
		occPicker.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedOccurrence"));
		occPicker.SetAppThemeColor(Picker.TextColorProperty, black, white);

		var dropDownOccurrenceButton = new ImageButton
		{
			Margin = new Thickness(0, 0, 10, 0),
			Padding = new Thickness(10),
			Aspect = Aspect.AspectFit,
			HeightRequest = 50,
			HorizontalOptions = LayoutOptions.Start,
			WidthRequest = 20
		};
		Grid.SetColumn(dropDownOccurrenceButton, 1);
		dropDownOccurrenceButton.SetBinding(ImageButton.CommandProperty, new Binding("DropDownOccurenceButtonCommand"));
		dropDownOccurrenceButton.SetAppTheme<ImageSource>(ImageButton.SourceProperty, "dropdown_arrow.png", "dropdown_white_arrow.png");

		var occurrenceRow = new StackLayout
		{
			Orientation = StackOrientation.Horizontal,
			Children = { occurrenceLabel, occPicker, dropDownOccurrenceButton }
		};
		var occurrenceGrid = new Grid
		{
			Padding = new Thickness(0, 5),
			RowDefinitions = { new RowDefinition { Height = GridLength.Auto } },
			Children = { occurrenceRow }
		};
		courseFilters.Children.Add(occurrenceGrid);
		courseFilters.Children.Add(new BoxView
		{
			BackgroundColor = Color.FromRgb(221, 221, 221),
			HeightRequest = 1,
			HorizontalOptions = LayoutOptions.FillAndExpand
		});

		rootGrid.Children.Add(courseFilters);

		// Student list
		var searchCollectionView = new CollectionView
		{
			ItemTemplate = studentTemplate,
			SelectionMode = SelectionMode.Single
		};
		nameScope.RegisterName("SearchCollectionView", searchCollectionView);
		if (searchCollectionView.StyleId == null)
			searchCollectionView.StyleId = "SearchCollectionView";
		Grid.SetRow(searchCollectionView, 1);
		searchCollectionView.SetAppThemeColor(VisualElement.BackgroundColorProperty, lightBackground, darkBackground);
		searchCollectionView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Students"));
		searchCollectionView.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding("SelectedItem"));
		searchCollectionView.SetBinding(SelectableItemsView.SelectionChangedCommandProperty, new Binding("SelectionChangedCommand"));

		var noResultsLabel = new Label
		{
			Margin = new Thickness(10, 50),
			FontSize = 18,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		};
		noResultsLabel.SetBinding(Label.TextProperty, new Binding("NoResults"));
		searchCollectionView.EmptyView = new StackLayout
		{
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Children = { noResultsLabel }
		};

		rootGrid.Children.Add(searchCollectionView);

		CourseFilters = courseFilters;
		YearPicker = yearPicker;
		ModePicker = modePicker;
		OccPicker = occPicker;
		SearchCollectionView = searchCollectionView;

		Content = rootGrid;
	}

	private object FindStaticResource(string key)
	{
		// Keys in the page's own resources take precedence over application-wide ones.
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		// Null when neither dictionary has the key.
		return null;
	}
}
