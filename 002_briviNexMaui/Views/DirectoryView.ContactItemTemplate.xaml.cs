/*
 * Builds the directory page and, in code, the layout for one contact entry, with theme-dependent
 * colors and images looked up by resource key. The constructor loads the page markup and takes its
 * view model from the application's service container. The template's factory builds an outer
 * two-column grid for each item. Its left column holds the bound name above an icon and the bound
 * value, its right column a link image, and a one-pixel separator runs underneath. Every themed
 * value goes through FindResource, which checks the page's resources before the application's.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using briviNex.Maui.Models.Entities;
using briviNex.Maui.ViewModels.Directory;

namespace briviNex.Maui.Views;

/// <summary>
/// The view that shows the directory
/// </summary>
public partial class DirectoryView : BaseView
{
	/// <summary>
	/// Initializes the DirectoryView and sets the ViewModel
	/// </summary>
	public DirectoryView()
	{
		InitializeComponent();
		// GetService returns null when no DirectoryViewModel is registered, so ViewModel would
		// then be null.
		ViewModel = IPlatformApplication.Current.Services.GetService<DirectoryViewModel>();
	}

	/// <summary>
	/// Builds the template that shows a single contact entry
	/// </summary>
	private DataTemplate CreateContactItemTemplate()
	{
		// The factory lambda runs once per item view, so no controls are shared between items. The
		// bindings below are plain property paths resolved against each item's BindingContext.
		return new DataTemplate(() =>
		{
			var itemGrid = new Grid
			{
				Padding = new Thickness(0),
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto)),
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto))
			};
			// SetAppTheme uses the first value in the light theme and the second in the dark
			// theme.
			itemGrid.SetAppTheme<object>(VisualElement.BackgroundColorProperty, FindResource("Light-MainBackgroundAlt"), FindResource("Dark-WhiteToGrey"));

			// The fixed 40-unit first column holds the icon, and the star column gives the value
			// the remaining width.
			var contactGrid = new Grid
			{
				Margin = new Thickness(5),
				ColumnDefinitions = new ColumnDefinitionCollection(
					new ColumnDefinition(new GridLength(40)),
					new ColumnDefinition(GridLength.Star)),
				RowDefinitions = new RowDefinitionCollection(
					new RowDefinition(GridLength.Auto),
					new RowDefinition(GridLength.Auto))
			};
			Grid.SetRow(contactGrid, 0);

			var nameLabel = new Label
			{
				Margin = new Thickness(10, 0, 0, 5),
				Padding = new Thickness(0, 10, 0, 5),
				FontFamily = "Lato",
				FontSize = 18,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			Grid.SetRow(nameLabel, 0);
			// Spanning both columns lets the name use the full width above the icon and value.
			Grid.SetColumnSpan(nameLabel, 2);
			nameLabel.SetBinding(Label.TextProperty, nameof(ContactListItem.Name));
			nameLabel.SetAppTheme<object>(Label.TextColorProperty, FindResource("Light-NoticeText"), FindResource("White"));
			contactGrid.Children.Add(nameLabel);

			var iconLabel = new Label
			{
				Margin = new Thickness(10, 0, 0, 0),
				Padding = new Thickness(0, 0, 0, 10),
				FontAutoScalingEnabled = false,
				FontFamily = "MelvorixIconFont",
				FontSize = 20,
				Text = "\uE006",
				VerticalTextAlignment = TextAlignment.Center
			};
			// Font auto-scaling is turned off so the glyph's size stays fixed within the 40-unit
			// column.
			Grid.SetRow(iconLabel, 1);
			iconLabel.SetAppTheme<object>(Label.TextColorProperty, FindResource("Light-NoticeText"), FindResource("White"));
			contactGrid.Children.Add(iconLabel);

			var valueLabel = new Label
			{
				Margin = new Thickness(0, 0, 0, 5),
				Padding = new Thickness(0, 0, 0, 0),
				FontFamily = "Lato",
				FontSize = 18,
				LineBreakMode = LineBreakMode.TailTruncation
			};
			Grid.SetRow(valueLabel, 1);
			Grid.SetColumn(valueLabel, 1);
			valueLabel.SetBinding(Label.TextProperty, nameof(ContactListItem.Value));
			valueLabel.SetAppTheme<object>(Label.TextColorProperty, FindResource("Light-NoticeText"), FindResource("White"));
			contactGrid.Children.Add(valueLabel);

			itemGrid.Children.Add(contactGrid);

			var linkImage = new Image
			{
				Margin = new Thickness(0, 0, 0, 5),
				Aspect = Aspect.AspectFit
			};
			Grid.SetRow(linkImage, 0);
			Grid.SetColumn(linkImage, 1);
			// The contact's name doubles as the image's screen reader description.
			linkImage.SetBinding(SemanticProperties.DescriptionProperty, nameof(ContactListItem.Name));
			linkImage.SetAppTheme<object>(Image.SourceProperty, FindResource("Light-IconLink"), FindResource("Dark-IconLink"));
			itemGrid.Children.Add(linkImage);

			var separator = new BoxView
			{
				Margin = new Thickness(0),
				HeightRequest = 1
			};
			// The separator sits in the outer grid's second row and spans both columns, so it runs
			// under the whole entry.
			Grid.SetRow(separator, 1);
			Grid.SetColumnSpan(separator, 2);
			separator.SetAppTheme<object>(BoxView.ColorProperty, FindResource("Light-LineBackground"), FindResource("Dark-LineBackground"));
			itemGrid.Children.Add(separator);

			return itemGrid;
		});
	}

	/// <summary>
	/// Looks up a resource in the page's resources, then in the application's resources
	/// </summary>
	private object FindResource(string key)
	{
		// Page resources are checked first, so a page key overrides an application key with the
		// same name.
		if (Resources != null && Resources.TryGetValue(key, out var value))
		{
			return value;
		}

		if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return value;
		}

		// When neither dictionary has the key, null is returned and the themed property gets null
		// for that theme.
		return null;
	}
}
