/*
 * Builds, in code, a list row cell for a day view: a fixed-width left column stacks the date,
 * start time, an "until" caption and end time, while the right column stacks a title, a type
 * string and a subtitle, with a separator line beneath. Every label takes its text or visibility
 * from a binding path, so the cell shows nothing until a binding context with those properties is
 * set on it. Background and separator colors follow the app's light or dark theme through paired
 * resource lookups. Each call returns a new visual tree.
 */
using briviNex.Maui.Helpers.Converters;

namespace briviNex.Maui.Views;

public partial class YourDayView : BaseView
{
    private static ViewCell CreateYourDayItemCell()
    {
        // The first column is a fixed 100 units wide and the second takes the remaining width;
        // timeGrid sets no attached row or column, so it lands in row 0, column 0 by default.
        var itemGrid = new Grid
        {
            Margin = new Thickness(0, 0, 0, 0),
            ColumnDefinitions = { new ColumnDefinition(new GridLength(100)), new ColumnDefinition(GridLength.Star) },
            HorizontalOptions = LayoutOptions.Fill,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star) }
        };
        // SetAppThemeColor uses the Light- or Dark- resource color for the current app theme and
        // switches when the theme changes.
        itemGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetResourceColor("Light-MainBackground"), GetResourceColor("Dark-MainBackground"));

        var timeGrid = new Grid
        {
            Padding = new Thickness(20, 0, 20, 0),
            HorizontalOptions = LayoutOptions.Center,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star)
            },
            VerticalOptions = LayoutOptions.Center
        };

        var dateLabel = new Label
        {
            FontFamily = "Lato",
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(dateLabel, 0);
        // The date row is shown only when the bound IsUpcoming is true, so items not flagged as
        // upcoming show their times alone.
        dateLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUpcoming"));
        dateLabel.SetBinding(Label.TextProperty, new Binding("Date"));
        timeGrid.Children.Add(dateLabel);

        var startTimeLabel = new Label
        {
            Margin = new Thickness(0, 3, 0, 0),
            FontFamily = "Lato",
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(startTimeLabel, 1);
        startTimeLabel.SetBinding(Label.TextProperty, new Binding("StartTime"));
        timeGrid.Children.Add(startTimeLabel);

        var untilLabel = new Label
        {
            FontFamily = "Lato",
            FontSize = 14,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "until"
        };
        Grid.SetRow(untilLabel, 2);
        // The converter flips AllDay, so the "until" caption appears for timed items and hides for
        // all-day ones, while the start and end labels stay visible either way.
        untilLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("AllDay", converter: new InverseBooleanConverter()));
        timeGrid.Children.Add(untilLabel);

        var endTimeLabel = new Label
        {
            FontFamily = "Lato",
            FontSize = 16,
            HorizontalTextAlignment = TextAlignment.Center
        };
        Grid.SetRow(endTimeLabel, 3);
        endTimeLabel.SetBinding(Label.TextProperty, new Binding("EndTime"));
        timeGrid.Children.Add(endTimeLabel);

        itemGrid.Children.Add(timeGrid);

        var detailGrid = new Grid
        {
            Padding = new Thickness(0, 20, 20, 0),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star)
            },
            VerticalOptions = LayoutOptions.Center
        };
        // Column 1 places the title block in the star-sized column to the right of the 100-unit
        // time column.
        Grid.SetColumn(detailGrid, 1);

        // Tail truncation cuts a long title at its end with an ellipsis rather than wrapping it
        // onto further lines.
        var titleLabel = new Label
        {
            FontFamily = "Lato",
            FontSize = 18,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetRow(titleLabel, 0);
        titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
        detailGrid.Children.Add(titleLabel);

        var typeLabel = new Label
        {
            Margin = new Thickness(0, 5, 0, 8),
            FontFamily = "Lato",
            FontSize = 16
        };
        Grid.SetRow(typeLabel, 1);
        typeLabel.SetBinding(Label.TextProperty, new Binding("TypeString"));
        detailGrid.Children.Add(typeLabel);

        // The 25-unit bottom margin pads the detail stack below the subtitle.
        var subTitleLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 25),
            FontFamily = "Lato",
            FontSize = 14,
            LineBreakMode = LineBreakMode.TailTruncation
        };
        Grid.SetRow(subTitleLabel, 2);
        subTitleLabel.SetBinding(Label.TextProperty, new Binding("SubTitle"));
        detailGrid.Children.Add(subTitleLabel);

        itemGrid.Children.Add(detailGrid);

        // The 100-unit left margin equals the first column's width, so across its two-column span
        // the line starts under the detail text rather than under the times.
        var separator = new BoxView
        {
            Margin = new Thickness(100, 0, 25, 0),
            HeightRequest = 3
        };
        Grid.SetRow(separator, 3);
        Grid.SetColumnSpan(separator, 2);
        // HasSeparator lets each bound item hide its own line.
        separator.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasSeparator"));
        separator.SetAppThemeColor(BoxView.ColorProperty, GetResourceColor("Light-ListSeparator"), GetResourceColor("Dark-ListSeparator"));
        itemGrid.Children.Add(separator);

        // The grid becomes the cell's content, and the cell's binding context flows down to every
        // label and the separator bound above.
        return new ViewCell { View = itemGrid };
    }
}
