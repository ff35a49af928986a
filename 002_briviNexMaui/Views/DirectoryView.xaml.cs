/*
 * Builds in code the item template for a contact list. Each item is a two-column grid with a thin
 * themed bar on the left and the bound name on the right. Colours and the label style are looked
 * up by key, first on this view and then on the application.
 */
using briviNex.Maui.Models.Entities;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace briviNex.Maui.Views;

public partial class DirectoryView : BaseView
{
    private DataTemplate CreateContactTemplate()
    {
        // The factory runs for each realized item, so every item gets its own grid, bar and label.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                Margin = new Thickness(0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            grid.SetAppTheme(VisualElement.BackgroundColorProperty, GetResource("White"), GetResource("Dark-WhiteToGrey"));
            // The fixed 5-unit column holds the highlight bar, and the star column gives the name
            // all remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(5)));
            grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

            var highlight = new BoxView
            {
                WidthRequest = 5
            };
            Grid.SetColumn(highlight, 0);
            highlight.SetAppTheme(BoxView.ColorProperty, GetResource("Light-DirectoryHighlight"), GetResource("Dark-DirectoryHighlight"));
            grid.Children.Add(highlight);

            // Word wrapping is set only on WinUI, Android and iOS, and other platforms keep the
            // enum's default value.
            var nameLabel = new Label
            {
                Margin = new Thickness(15, 15, 15, 18),
                HorizontalOptions = LayoutOptions.Fill,
                Style = GetResource("LabelHeader") as Style,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                LineBreakMode = DeviceInfo.Platform == DevicePlatform.WinUI
                    || DeviceInfo.Platform == DevicePlatform.Android
                    || DeviceInfo.Platform == DevicePlatform.iOS
                    ? LineBreakMode.WordWrap
                    : default(LineBreakMode)
            };
            Grid.SetColumn(nameLabel, 1);
            // The binding resolves by property name against each item's binding context.
            nameLabel.SetBinding(Label.TextProperty, nameof(ContactListItem.Name));
            nameLabel.SetAppTheme(Label.TextColorProperty, GetResource("Light-TitleColour"), GetResource("Dark-TitleColour"));
            grid.Children.Add(nameLabel);

            return grid;
        });
    }

    /// <summary>
    /// A key defined on the view wins over the application's entry. A missing key returns null, so
    /// the "as Style" cast yields a null style.
    /// </summary>
    private object GetResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
