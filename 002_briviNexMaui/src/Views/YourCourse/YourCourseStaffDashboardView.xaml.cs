/*
 * Builds, in code, the item template for a course-module list. Each generated item is a three-row
 * grid: the trimmed title, the module code combo, and a full-width separator line. A link icon
 * sits in a narrow 30-unit right column. Theme-dependent colours and icons come from
 * LookupTemplateResource, which checks this view's resources before the application's. The factory
 * lambda runs once per item the list creates, so every row gets its own controls and bindings.
 */
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Models.Entities.YourCourse;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace briviNex.Maui.Views.YourCourse;

public partial class YourCourseStaffDashboardView : BaseView
{
    private DataTemplate CreateModuleItemTemplate()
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
            // The light and dark values are looked up each time an item is built. If a key is
            // missing from both dictionaries, the value passed here is null.
            grid.SetAppTheme(VisualElement.BackgroundColorProperty,
                LookupTemplateResource("Light-TabAreaBackground"),
                LookupTemplateResource("Dark-MainBackground"));

            var titleContainer = new Grid
            {
                Padding = new Thickness(20, 20, 20, 10)
            };
            Grid.SetRow(titleContainer, 0);
            Grid.SetColumn(titleContainer, 0);

            var titleLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Start
            };
            titleLabel.SetBinding(Label.TextProperty,
                new Binding(nameof(YourCourseModule.Title), converter: new TrimStringConverter()));
            titleContainer.Children.Add(titleLabel);
            grid.Children.Add(titleContainer);

            var linkIcon = new Image
            {
                Margin = new Thickness(0, 0, 0, 5),
                Aspect = Aspect.AspectFit
            };
            Grid.SetRow(linkIcon, 0);
            // Spanning rows 0 and 1 places the icon beside both the title and the code, and leaves
            // the separator row free.
            Grid.SetRowSpan(linkIcon, 2);
            Grid.SetColumn(linkIcon, 1);
            // Binding the semantic description to Title gives screen readers a name for an icon
            // that has no text.
            linkIcon.SetBinding(SemanticProperties.DescriptionProperty,
                new Binding(nameof(YourCourseModule.Title)));
            linkIcon.SetAppTheme(Image.SourceProperty,
                LookupTemplateResource("Light-IconLink"),
                LookupTemplateResource("Dark-IconLink"));
            grid.Children.Add(linkIcon);

            var codeLabel = new Label
            {
                Padding = new Thickness(20, 5),
                FontSize = 14
            };
            Grid.SetRow(codeLabel, 1);
            Grid.SetColumn(codeLabel, 0);
            codeLabel.SetBinding(Label.TextProperty,
                new Binding(nameof(YourCourseModule.ModuleCodeCombo)));
            grid.Children.Add(codeLabel);

            var separator = new BoxView
            {
                Margin = new Thickness(0, 10, 0, 0),
                HeightRequest = 1
            };
            Grid.SetRow(separator, 2);
            Grid.SetColumn(separator, 0);
            // Spanning both columns makes the line run under the icon column as well.
            Grid.SetColumnSpan(separator, 2);
            separator.SetAppTheme(BoxView.ColorProperty,
                LookupTemplateResource("Gray200"),
                LookupTemplateResource("Dark-LineBackground"));
            grid.Children.Add(separator);

            return grid;
        });
    }

    private object LookupTemplateResource(string key)
    {
        // Checking the view first lets a key defined on this view override an application-wide key
        // with the same name.
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        return null;
    }
}
