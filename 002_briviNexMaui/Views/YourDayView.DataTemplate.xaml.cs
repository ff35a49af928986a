using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Models.Entities.YourDay;
using briviNex.Maui.ViewModels.YourDay;
using Microsoft.Maui.Layouts;

namespace briviNex.Maui.Views;

//
// MAIN VIEW: Contains the view code for the YourDay page.
//
// Date: 2024-02-07
//

/// <summary>
/// The main view for the YourDay page.
/// </summary>
public partial class YourDayView : BaseView
{
	/// <summary>
	/// Initializes a new instance of the YourDayView class.
	/// </summary>
	/// <param name="context">The YourDayViewModel view-model</param>
	public YourDayView(YourDayViewModel context) : base(context)
	{
		// Initialize the XAML components.
		InitializeComponent();
    }

    /// <summary>
    /// Loads the data template to display the notice items.
    /// </summary>
    /// <returns>The DataTemplate to use for the notice items.</returns>
    private static DataTemplate LoadDataTemplate()
	{
		// The factory runs for each displayed item, so every item gets its own controls and
		// bindings.
		return new DataTemplate(() =>
		{
			// Notifier items.
			var view = new ViewCell
			{
				View = new Grid
				{
					HorizontalOptions = LayoutOptions.Fill,
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Auto }
					}
				}
			};
			view.View.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("Light-NoticeTemplate"), GetResourceColor("Dark-NoticeTemplate"));

			var title = new Label
			{
				StyleId = "Title",
				Margin = new Thickness(15, 15, 15, 0),
				FontFamily = "Lato",
				FontSize = 18,
				LineBreakMode = LineBreakMode.NoWrap
			};
			// nameof keeps the binding path in step if YourDayItem.Title is renamed.
			title.SetBinding(Label.TextProperty, nameof(YourDayItem.Title));
			title.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("Light-NoticeText"), GetResourceColor("White"));

			var content = new Label
			{
				StyleId = "Content",
				Margin = new Thickness(15, 0, 15, 15),
				FontFamily = "Lato",
				FontSize = 14,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			// Body is shown through HtmlStripperConverter instead of as its raw value.
			content.SetBinding(Label.TextProperty, new Binding(nameof(YourDayItem.Body), converter: new HtmlStripperConverter()));
			content.SetAppThemeColor(Label.TextColorProperty, GetResourceColor("Light-NoticeText"), GetResourceColor("White"));

			(view.View as Grid)?.Add(title);

			// Content and the border line share row 1. The line is added later, so it is drawn
			// over the label, and its 30-unit top margin moves it down inside that row.
			Grid.SetRow(content, 1);
			(view.View as Grid)?.Children.Add(content);

			var borderLine = new BoxView
			{
				Margin = new Thickness(30, 30, 30, 0),
				HeightRequest = 1
			};
			borderLine.SetAppThemeColor(BoxView.ColorProperty, GetResourceColor("Light-NoticeTemplateAlertLine"), GetResourceColor("Dark-NoticeTemplateAlertLine"));

			Grid.SetRow(borderLine, 1);
			(view.View as Grid)?.Children.Add(borderLine);

			return view;
		});
	}

	/// <summary>
	/// Looks up a colour in the application resources.
	/// </summary>
	/// <param name="key">The resource key.</param>
	/// <returns>The colour, or null when it is not found.</returns>
	private static Color GetResourceColor(string key)
	{
		// This falls back to null when there is no running application, the key is missing, or the
		// resource is not a Color. The theme setters below then receive null for that theme.
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) && value is Color color)
		{
			return color;
		}

		return null;
	}
}
