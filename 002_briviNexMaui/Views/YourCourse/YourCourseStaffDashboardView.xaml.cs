/*
 * Defines a MAUI page whose code-behind can build a course-list item template. The template lays
 * out a title, a code, a link icon and a divider, and binds them by name to `YourCourseCourse`
 * properties. Its colours and icons switch between light and dark variants, which are looked up
 * through `FindResource`.
 */
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.ViewModels.YourCourse;

namespace briviNex.Maui.Views.YourCourse;

public partial class YourCourseStaffDashboardView : BaseView
{
	public YourCourseStaffDashboardView()
	{
		InitializeComponent();
	}

	/// <summary>
	/// The factory builds a fresh grid for each item, so every binding resolves against that item's
	/// `Title` and `Code`.
	/// </summary>
	private DataTemplate CreateCourseTemplate()
	{
		return new DataTemplate(() =>
		{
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
			grid.SetAppTheme(VisualElement.BackgroundColorProperty, FindResource("Light-MainBackground"), FindResource("Dark-MainBackground"));

			var titleGrid = new Grid
			{
				Padding = new Thickness(20, 20, 20, 10)
			};
			var titleLabel = new Label
			{
				FontSize = 16,
				HorizontalOptions = LayoutOptions.Start
			};
			titleLabel.SetBinding(Label.TextProperty, nameof(YourCourseCourse.Title));
			titleGrid.Children.Add(titleLabel);
			grid.Add(titleGrid, 0, 0);

			var linkIcon = new Image
			{
				Margin = new Thickness(0, 0, 0, 5),
				Aspect = Aspect.AspectFit
			};
			// The icon's screen-reader description reuses the course title.
			linkIcon.SetBinding(SemanticProperties.DescriptionProperty, nameof(YourCourseCourse.Title));
			linkIcon.SetAppTheme(Image.SourceProperty, FindResource("Light-IconLink"), FindResource("Dark-IconLink"));
			grid.Add(linkIcon, 1, 0);
			// Spanning rows 0 and 1 keeps the icon in the 30-unit column beside both the title and
			// the code.
			Grid.SetRowSpan(linkIcon, 2);

			var codeLabel = new Label
			{
				Padding = new Thickness(20, 5),
				FontSize = 14
			};
			codeLabel.SetBinding(Label.TextProperty, nameof(YourCourseCourse.Code));
			grid.Add(codeLabel, 0, 1);

			var divider = new BoxView
			{
				Margin = new Thickness(0, 10, 0, 0),
				HeightRequest = 1
			};
			divider.SetAppTheme(BoxView.ColorProperty, FindResource("Gray200"), FindResource("Dark-LineBackground"));
			grid.Add(divider, 0, 2);
			// The divider spans both columns, so the line runs under the icon as well.
			Grid.SetColumnSpan(divider, 2);

			return grid;
		});
	}

	/// <summary>
	/// The view's own resources are searched first, so a local key shadows an application-wide one.
	/// It returns null when neither dictionary holds the key.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources != null && Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
