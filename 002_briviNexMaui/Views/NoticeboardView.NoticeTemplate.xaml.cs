/*
 * Builds the noticeboard list's row template in code rather than XAML. Each row is a three-column
 * grid holding a notice icon, a stack of title, date and body text, and a delete icon, with a
 * separator spanning the row. Colors are looked up by key through ThemeResource, and SetAppTheme
 * switches between the light and dark entries. Text binds to Notice properties on the row's own
 * binding context. The delete tap reaches up to the enclosing NoticeboardViewModel for its command
 * and passes the row's notice id.
 */
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.Models.Entities;
using briviNex.Maui.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Telerik.Maui.Controls.Compatibility;

namespace briviNex.Maui.Views
{
    public partial class NoticeboardView : BaseView
    {
        private static DataTemplate CreateNoticeTemplate()
        {
            // The factory runs each time the template is instantiated, so each row gets its own
            // controls, converters and gesture recognizer.
            return new DataTemplate(() =>
            {
                // The fixed 60-unit column holds the notice icon, the star column gives the text
                // whatever width remains, and the fixed 30-unit column holds the delete icon.
                var itemGrid = new Grid
                {
                    Margin = new Thickness(0, 0, 0, 0),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition(new GridLength(60)),
                        new ColumnDefinition(GridLength.Star),
                        new ColumnDefinition(new GridLength(30))
                    },
                    HorizontalOptions = LayoutOptions.Fill,
                    RowDefinitions =
                    {
                        new RowDefinition(GridLength.Auto),
                        new RowDefinition(GridLength.Star)
                    }
                };
                // SetAppTheme keeps both values and applies the one matching the current theme. A
                // missing resource key yields null, so that theme gets no color from this call.
                itemGrid.SetAppTheme(VisualElement.BackgroundColorProperty, ThemeResource("Light-MainBackground"), ThemeResource("Dark-MainBackground"));

                var iconGrid = new Grid
                {
                    Padding = new Thickness(0, 0, 0, 0),
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Start
                };

                var noticeIcon = new Label
                {
                    Padding = new Thickness(0, 20, 0, 0),
                    FontAutoScalingEnabled = false,
                    FontFamily = "MelvorixIconFont",
                    FontSize = 28,
                    Text = "\uE01B",
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetColumn(noticeIcon, 0);
                noticeIcon.SetAppTheme(Label.TextColorProperty, ThemeResource("Light-NoticeIcon"), ThemeResource("Dark-NoticeIcon"));
                iconGrid.Children.Add(noticeIcon);
                // iconGrid has no column set, so it lands in column 0, the 60-unit icon column.
                itemGrid.Children.Add(iconGrid);

                var textGrid = new Grid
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
                Grid.SetColumn(textGrid, 1);

                var titleLabel = new Label
                {
                    FontFamily = "Lato",
                    FontSize = 18,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetRow(titleLabel, 0);
                // The title goes through HtmlStripperConverter with the string parameter "80", and
                // the body uses "55" instead. Tail truncation then cuts any text that still
                // overflows the label's width.
                titleLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.Title), converter: new HtmlStripperConverter(), converterParameter: "80"));
                textGrid.Children.Add(titleLabel);

                var dateLabel = new Label
                {
                    Margin = new Thickness(0, 5, 0, 8),
                    FontFamily = "Lato",
                    FontSize = 16
                };
                Grid.SetRow(dateLabel, 1);
                // No converter or format string is given, so the date text is whatever the binding
                // produces from LiveDateTime.
                dateLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.LiveDateTime)));
                textGrid.Children.Add(dateLabel);

                var bodyLabel = new Label
                {
                    Margin = new Thickness(0, 0, 0, 25),
                    FontFamily = "Lato",
                    FontSize = 14,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                Grid.SetRow(bodyLabel, 2);
                bodyLabel.SetBinding(Label.TextProperty, new Binding(nameof(Notice.Body), converter: new HtmlStripperConverter(), converterParameter: "55"));
                textGrid.Children.Add(bodyLabel);
                itemGrid.Children.Add(textGrid);

                var deleteIcon = new Label
                {
                    Margin = new Thickness(0, 10, 0, 0),
                    Padding = new Thickness(0, 0, 0, 0),
                    FontAutoScalingEnabled = false,
                    FontFamily = "MelvorixIconFont",
                    FontSize = 24,
                    Text = "\uE056",
                    VerticalTextAlignment = TextAlignment.Start
                };
                Grid.SetColumn(deleteIcon, 2);
                deleteIcon.SetAppTheme(Label.TextColorProperty, ThemeResource("Light-DeleteIcon"), ThemeResource("Dark-DeleteIcon"));

                var removeTap = new TapGestureRecognizer();
                // The row's binding context is a Notice, so the command is looked up on the first
                // ancestor binding context of type NoticeboardViewModel. The command name is a
                // plain string, so renaming the command is not caught at compile time.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("RemoveNoticeCommand", source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(NoticeboardViewModel))));
                // The row's own NoticeId becomes the command parameter, which tells the command
                // which notice was tapped.
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(Notice.NoticeId)));
                deleteIcon.GestureRecognizers.Add(removeTap);
                itemGrid.Children.Add(deleteIcon);

                // The 60-unit left margin lines the separator up with the start of the text
                // column. The 35-unit right margin keeps it clear of the delete column.
                var separator = new BoxView
                {
                    Margin = new Thickness(60, 0, 35, 0),
                    HeightRequest = 3
                };
                Grid.SetRow(separator, 3);
                Grid.SetColumnSpan(separator, 3);
                separator.SetAppTheme(BoxView.ColorProperty, ThemeResource("Light-ListSeparator"), ThemeResource("Dark-ListSeparator"));
                itemGrid.Children.Add(separator);

                return itemGrid;
            });
        }

        private static object ThemeResource(string key)
        {
            // Returns null when there is no current Application or the key is not in its
            // resources. Otherwise it returns the stored object as is, so any resource type works.
            return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
        }
    }
}
