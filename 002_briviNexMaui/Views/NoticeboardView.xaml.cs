/*
 * Builds, in code, a DataTemplate for urgent notices. Each item becomes a two-row grid: title and
 * body labels on the left, and a tappable remove icon on the right. The labels bind to a Notice's
 * Title and Body through HtmlStripperConverter. Tapping the icon runs the page view model's remove
 * command with the notice's id. Background and icon colours switch between light and dark themes,
 * using resources looked up by FindThemeResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Models.Entities;
using briviNex.Maui.ViewModels;

namespace briviNex.Maui.Views;

public partial class NoticeboardView : BaseView
{
    private DataTemplate CreateUrgentNoticeTemplate()
    {
        return new DataTemplate(() =>
        {
            // Column 0 takes the remaining width for text, and column 1 is fixed at 30 units for
            // the icon. The two auto-height rows hold the title and then the body.
            var grid = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Star),
                    new ColumnDefinition(new GridLength(30))
                },
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                }
            };
            grid.SetAppTheme(VisualElement.BackgroundColorProperty,
                FindThemeResource("Light-UrgentNoticeTemplate"),
                FindThemeResource("Dark-UrgentNoticeTemplate"));

            // Each call of the template factory makes a fresh scope, so the names registered below
            // stay unique per item even when many notices are shown.
            var nameScope = new NameScope();
            NameScope.SetNameScope(grid, nameScope);

            var title = new Label
            {
                StyleId = "Title",
                Margin = new Thickness(15, 15, 15, 0),
                FontFamily = "Lato",
                FontSize = 18,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = Colors.White
            };
            title.SetBinding(Label.TextProperty,
                new Binding(nameof(Notice.Title), converter: new HtmlStripperConverter(), converterParameter: "80"));
            ((INameScope)nameScope).RegisterName("Title", title);
            grid.Children.Add(title);

            var content = new Label
            {
                StyleId = "Content",
                Margin = new Thickness(15, 0, 15, 15),
                FontFamily = "Lato",
                FontSize = 14,
                LineBreakMode = LineBreakMode.TailTruncation,
                TextColor = Colors.White
            };
            // The body sits under the title in column 0, which is the default column, so no
            // Grid.SetColumn call is needed.
            Grid.SetRow(content, 1);
            content.SetBinding(Label.TextProperty,
                new Binding(nameof(Notice.Body), converter: new HtmlStripperConverter(), converterParameter: "55"));
            ((INameScope)nameScope).RegisterName("Content", content);
            grid.Children.Add(content);

            var removeButton = new Label
            {
                StyleId = "RemoveButton",
                Padding = new Thickness(0),
                FontAutoScalingEnabled = false,
                FontFamily = "MelvorixIconFont",
                FontSize = 24,
                Text = "\ue056",
                VerticalTextAlignment = TextAlignment.Center
            };
            // The icon occupies only row 0 of column 1, beside the title.
            Grid.SetColumn(removeButton, 1);
            removeButton.SetAppTheme(Label.TextColorProperty,
                FindThemeResource("Light-DeleteIcon"),
                FindThemeResource("Dark-DeleteIcon"));
            ((INameScope)nameScope).RegisterName("RemoveButton", removeButton);

            var removeTap = new TapGestureRecognizer();
            // The item's own binding context is a Notice, so the command is taken from the nearest
            // ancestor whose binding context is a NoticeboardViewModel.
            removeTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("RemoveNoticeCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(NoticeboardViewModel))));
            // The notice id is passed so the command knows which item to remove.
            removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(Notice.NoticeId)));
            removeButton.GestureRecognizers.Add(removeTap);
            grid.Children.Add(removeButton);

            return grid;
        });
    }

    /// <summary>
    /// Returns the resource from this view's dictionary if present, otherwise from the
    /// application's. If neither holds the key, or there is no current application, the result is
    /// null.
    /// </summary>
    private object FindThemeResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;

        // A failed lookup on the view has already left value null, so this fallback either
        // replaces it or leaves it null.
        Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }
}
