/*
 * Shows a contact directory page whose data comes from a DirectoryViewModel used as its binding
 * context, and can build a contact list-item template in code. The template lays out each
 * ContactListItem as a two-row grid, with Name above DisplayValue. It gets styles and theme colors
 * through FindResource, which checks page resources before application resources.
 */
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Resources.Styles;
using briviNex.Maui.ViewModels;

namespace briviNex.Maui.Views;

	public partial class DirectoryView : BaseView
	{
		public DirectoryView()
		{
			InitializeComponent();
		}
		public DirectoryView(DirectoryViewModel viewmodel)
			: base()
		{
			InitializeComponent();

			// Bindings declared in the markup resolve against this view model only after this
			// assignment; the parameterless constructor leaves the context unset.
			BindingContext = viewmodel;
		}

		private DataTemplate CreateContactItemTemplate()
		{
			// The factory runs once per displayed item, so each row gets its own grid and labels,
			// and binding paths are relative to that item.
			return new DataTemplate(() =>
			{
				var grid = new Grid
				{
					Margin = new Thickness(0, 0),
					Padding = new Thickness(20, 5),
					HorizontalOptions = LayoutOptions.Fill,
					VerticalOptions = LayoutOptions.Fill,
					RowDefinitions =
					{
						new RowDefinition { Height = GridLength.Auto },
						new RowDefinition { Height = GridLength.Auto }
					}
				};
				// The background color switches between the light and dark entries as the app
				// theme changes.
				grid.SetAppTheme(VisualElement.BackgroundColorProperty, FindResource("Light-MainBackground"), FindResource("Dark-MainBackground"));

				var nameLabel = new Label
				{
					Margin = new Thickness(0),
					Padding = new Thickness(0, 0, 5, 0),
					LineBreakMode = LineBreakMode.NoWrap,
					Style = FindResource("LabelAbout") as Style,
					StyleClass = new List<string> { "LabelAbout" },
					VerticalTextAlignment = TextAlignment.Center
				};
				nameLabel.SetBinding(Element.AutomationIdProperty, nameof(ContactListItem.Name));
				nameLabel.SetBinding(Label.TextProperty, nameof(ContactListItem.Name));
				Grid.SetRow(nameLabel, 0);
				grid.Children.Add(nameLabel);

				var valueLabel = new Label
				{
					Margin = new Thickness(0, 5, 0, 0),
					Padding = new Thickness(0, 0, 0, 5),
					LineBreakMode = LineBreakMode.NoWrap,
					Style = FindResource("LabelValueText") as Style,
					StyleClass = new List<string> { "FontMedium" },
					VerticalTextAlignment = TextAlignment.Center
				};
				valueLabel.SetBinding(Element.AutomationIdProperty, nameof(ContactListItem.DisplayValue));
				valueLabel.SetBinding(Label.TextProperty, nameof(ContactListItem.DisplayValue));
				Grid.SetRow(valueLabel, 1);
				grid.Children.Add(valueLabel);

				return grid;
			});
		}

		private object FindResource(string key)
		{
			// A page-level entry wins over an application-wide one with the same key, and null
			// means neither dictionary has the key.
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
				return appValue;

			return null;
		}
	}
