/*
 * Sets the injected view model as the page's binding context, then builds the XAML-defined UI.
 * Also builds, in code, a list item template for one student: a two-column, three-row grid holding
 * the name, the id, a link icon and a divider, each bound to a property of YourCourseStudent.
 * Theme colours and icons come from a lookup that checks the page's own resources before the
 * application's.
 */
using briviNex.Maui.Models.Entities.YourCourse;
using briviNex.Maui.ViewModels.YourCourse.Staff;
using briviNex.Maui.Views.Base;



namespace briviNex.Maui.Views.YourCourse.Staff;

public partial class YourCourseStudentsOnCourseView : BaseView
{
    public YourCourseStudentsOnCourseView(YourCourseStudentsOnCourseViewModel viewModel)
    {
        // The context is assigned before InitializeComponent, so bindings declared in XAML resolve
        // against the view model as soon as they are created.
        BindingContext = viewModel;

        InitializeComponent();
    }

    private DataTemplate CreateStudentItemTemplate()
    {
        // The factory runs for each item the template is realised for, so every item gets its own
        // controls, bound to that item's context.
        return new DataTemplate(() =>
        {
            // Column 1 is fixed at 30 units for the icon, and column 0 takes the remaining width.
            var itemGrid = new Grid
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
            itemGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty,
                GetResource<Color>("Light-MainBackground"),
                GetResource<Color>("Dark-MainBackground"));

            var nameContainer = new Grid
            {
                Padding = new Thickness(20, 20, 20, 10)
            };
            Grid.SetRow(nameContainer, 0);
            Grid.SetColumn(nameContainer, 0);

            var nameLabel = new Label
            {
                FontSize = 16,
                HorizontalOptions = LayoutOptions.Start
            };
            nameLabel.SetBinding(Label.TextProperty, new Binding(nameof(YourCourseStudent.Name)));
            nameContainer.Children.Add(nameLabel);
            itemGrid.Children.Add(nameContainer);

            var linkIcon = new Image
            {
                Margin = new Thickness(0, 0, 0, 5),
                Aspect = Aspect.AspectFit
            };
            Grid.SetRow(linkIcon, 0);
            // Spanning rows 0 and 1 places the icon beside both the name and the id.
            Grid.SetRowSpan(linkIcon, 2);
            Grid.SetColumn(linkIcon, 1);
            linkIcon.SetBinding(SemanticProperties.DescriptionProperty, new Binding(nameof(YourCourseStudent.Name)));
            linkIcon.SetAppTheme(Image.SourceProperty,
                GetResource<object>("Light-IconLink"),
                GetResource<object>("Dark-IconLink"));
            itemGrid.Children.Add(linkIcon);

            var idLabel = new Label
            {
                Padding = new Thickness(20, 5),
                FontSize = 14
            };
            Grid.SetRow(idLabel, 1);
            Grid.SetColumn(idLabel, 0);
            idLabel.SetBinding(Label.TextProperty, new Binding(nameof(YourCourseStudent.Id)));
            itemGrid.Children.Add(idLabel);

            var divider = new BoxView
            {
                Margin = new Thickness(0, 10, 0, 0),
                HeightRequest = 1
            };
            Grid.SetRow(divider, 2);
            Grid.SetColumn(divider, 0);
            // Spanning both columns makes the divider run under the text and the icon alike.
            Grid.SetColumnSpan(divider, 2);
            divider.SetAppThemeColor(BoxView.ColorProperty,
                GetResource<Color>("Gray200"),
                GetResource<Color>("Dark-LineBackground"));
            itemGrid.Children.Add(divider);

            return itemGrid;
        });
    }

    private T GetResource<T>(string key)
    {
        // A key in the page's resources overrides the same key at application level, and a value
        // of the wrong type falls through to the next check.
        if (Resources.TryGetValue(key, out var value) && value is T localValue)
        {
            return localValue;
        }

        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value) && value is T appValue)
        {
            return appValue;
        }

        // Returns null for Color or object when neither dictionary holds a matching value, so that
        // theme's colour or icon is set to null.
        return default;
    }
}
