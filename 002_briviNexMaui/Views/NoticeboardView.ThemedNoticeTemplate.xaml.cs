/*
 * Builds, in code, the layout of one noticeboard list item for a page whose constructor hands
 * navigation and the view model to the shared base view. The template factory creates a new
 * control tree for each item. That tree binds a notice's title, live date and body, and applies
 * light and dark colours looked up in the application resources through two small helpers.
 */
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Models.Entities;
using briviNex.Maui.Services.Navigation;
using briviNex.Maui.ViewModels.Noticeboard;

namespace briviNex.Maui.Views;

public partial class NoticeboardView : BaseView
{
    #region Constructors

    public NoticeboardView(
        INavigationService navigationService,
        NoticeboardViewModel viewModel) : base(navigationService, viewModel)
    {
        // Loads the XAML half of this partial class once the base view has received its
        // dependencies.
        InitializeComponent();
    }

    #endregion

    #region Templates

    /// <summary>
    /// The lambda runs for each item the template creates, so every item gets its own controls and
    /// converter instances.
    /// </summary>
    private static DataTemplate CreateNoticeTemplate() => new DataTemplate(() =>
    {
        // Column 0 is a fixed 60-unit strip for the icon, and column 1 takes the remaining width
        // for the text.
        var root = new Grid
        {
            Margin = new Thickness(0),
            HorizontalOptions = LayoutOptions.Fill,
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(60)),
                new ColumnDefinition(GridLength.Star)
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            }
        };
        // The background follows the app theme, and a missing resource key leaves that theme's
        // value null instead of throwing.
        SetThemeResource(root, VisualElement.BackgroundColorProperty, "Light-MainBackground", "Dark-MainBackground");

        // With no row or column set, this grid sits at row 0, column 0, which puts the icon at the
        // top of the left strip.
        var iconGrid = new Grid
        {
            Padding = new Thickness(0),
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start
        };

        // Auto-scaling is off, so the glyph stays at size 28 whatever the user's text-size
        // setting.
        var iconLabel = new Label
        {
            Padding = new Thickness(0, 20, 0, 0),
            FontAutoScalingEnabled = false,
            FontFamily = "MelvorixIconFont",
            FontSize = 28,
            Text = "\uE045",
            VerticalTextAlignment = TextAlignment.Center
        };
        Grid.SetColumn(iconLabel, 0);
        SetThemeResource(iconLabel, Label.TextColorProperty, "Light-NewsIcon", "Dark-NewsIcon");
        iconGrid.Children.Add(iconLabel);
        root.Children.Add(iconGrid);

        var detailsGrid = new Grid
        {
            Padding = new Thickness(0, 20, 20, 0),
            VerticalOptions = LayoutOptions.Center,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star)
            }
        };
        Grid.SetColumn(detailsGrid, 1);

        var titleLabel = new Label
        {
            FontFamily = "Lato",
            FontSize = 18,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetRow(titleLabel, 0);
        // The converter receives "80" here and the body binding passes "55", both as strings.
        titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.Title), converter: new HtmlStripperConverter(), converterParameter: "80"));
        detailsGrid.Children.Add(titleLabel);

        var dateLabel = new Label
        {
            Margin = new Thickness(0, 5, 0, 8),
            FontFamily = "Lato",
            FontSize = 16
        };
        Grid.SetRow(dateLabel, 1);
        // No converter or format is given, so the label shows LiveDateTime's default string
        // conversion.
        dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.LiveDateTime)));
        detailsGrid.Children.Add(dateLabel);

        var bodyLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 25),
            FontFamily = "Lato",
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetRow(bodyLabel, 2);
        bodyLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.Body), converter: new HtmlStripperConverter(), converterParameter: "55"));
        detailsGrid.Children.Add(bodyLabel);

        root.Children.Add(detailsGrid);

        var separator = new BoxView
        {
            Margin = new Thickness(60, 0, 35, 0),
            HeightRequest = 3
        };
        Grid.SetRow(separator, 3);
        // Spanning both columns with a left margin of 60 starts the line where the text column
        // begins.
        Grid.SetColumnSpan(separator, 2);
        SetThemeResource(separator, BoxView.ColorProperty, "Light-ListSeparator", "Dark-ListSeparator");
        root.Children.Add(separator);

        return root;
    });

    /// <summary>
    /// Both resources are read right away, and SetAppTheme then switches between those two stored
    /// values when the theme changes.
    /// </summary>
    private static void SetThemeResource(BindableObject target, BindableProperty property, string lightKey, string darkKey) =>
        target.SetAppTheme(property, FindResource(lightKey), FindResource(darkKey));

    /// <summary>
    /// Returns null when there is no current application or the key is not registered.
    /// </summary>
    private static object FindResource(string key) =>
        Application.Current?.Resources.TryGetValue(key, out var value) == true ? value : null;

    #endregion
}
