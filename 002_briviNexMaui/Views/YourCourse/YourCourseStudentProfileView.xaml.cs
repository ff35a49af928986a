/*
 * Builds the student profile page and a code-built row template for its course list. The
 * constructor loads the XAML layout and binds the page to the injected view model. The template
 * builds a grid for each course row, binds its labels to a YourCourseCourse item, and takes light
 * and dark colours and icons from the application resources through FindResource.
 */
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.ViewModels.YourCourse;

namespace briviNex.Maui.Views.YourCourse;

public partial class YourCourseStudentProfileView : BaseView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="YourCourseStudentProfileView"/> class and sets its binding context.
    /// </summary>
    /// <param name="viewModel">The view model to be used as the binding context for this view.</param>
	public YourCourseStudentProfileView(YourCourseStudentProfileViewModel viewModel)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}

    /// <summary>
    /// Template for a single course row: title, code, link icon and a divider line.
    /// </summary>
	internal static DataTemplate CourseItemTemplate => new(() =>
	{
		// Two columns: the star column takes the remaining width and the 30-unit column holds the
		// icon. The three auto rows hold the title, the code and the divider.
		var grid = new Grid
		{
			Padding = new Thickness(0),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(new GridLength(30))
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			}
		};
		grid.SetAppTheme<object>(VisualElement.BackgroundColorProperty,
			FindResource("Light-MainBackground"),
			FindResource("Dark-MainBackground"));

		var titleLabel = new Label
		{
			Padding = new Thickness(20, 20, 20, 10),
			FontSize = 16
		};
		// This typed binding expects each row's BindingContext to be a YourCourseCourse.
		titleLabel.SetBinding(Label.TextProperty, static (YourCourseCourse course) => course.Title);
		grid.Add(titleLabel, 0, 0);

		var linkImage = new Image
		{
			Margin = new Thickness(0, 0, 0, 5),
			Aspect = Aspect.AspectFit
		};
		// Screen readers announce the course title for the icon.
		linkImage.SetBinding(SemanticProperties.DescriptionProperty, static (YourCourseCourse course) => course.Title);
		linkImage.SetAppTheme<object>(Image.SourceProperty,
			FindResource("Light-IconLink"),
			FindResource("Dark-IconLink"));
		grid.Add(linkImage, 1, 0);
		// Spanning rows 0 and 1 keeps the icon beside both the title and the code.
		Grid.SetRowSpan(linkImage, 2);

		var codeLabel = new Label
		{
			Padding = new Thickness(20, 5),
			FontSize = 14
		};
		codeLabel.SetBinding(Label.TextProperty, static (YourCourseCourse course) => course.Code);
		grid.Add(codeLabel, 0, 1);

		var divider = new BoxView
		{
			Margin = new Thickness(0, 10, 0, 0),
			HeightRequest = 1
		};
		divider.SetAppTheme<object>(BoxView.ColorProperty,
			FindResource("Gray200"),
			FindResource("Dark-LineBackground"));
		grid.Add(divider, 0, 2);
		// Spanning both columns draws the line under the icon as well.
		Grid.SetColumnSpan(divider, 2);

		return grid;
	});

	/// <summary>
	/// Returns null when there is no current application or the key is absent, so a missing
	/// resource gives a null theme value instead of an exception.
	/// </summary>
	private static object FindResource(string key) =>
		Application.Current is not null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
}
