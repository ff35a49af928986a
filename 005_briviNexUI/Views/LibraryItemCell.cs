/*
 * Builds a list cell for a dated library item: a coloured circle with an icon glyph beside date,
 * title and subtitle lines, above a thin separator. Title and subtitle come from bindings, while
 * the circle image and date text are set in code each time the binding context changes, chosen by
 * comparing the item's date with today. Title and subtitle widths follow the cell width on each
 * size change and when the cell appears.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using briviNex.Core.Models.General;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class LibraryItemCell : ViewCell
    {
        private Grid _grid;
        private Label _title;
        private Label _subtitle;
        private Label _date;
        private IconFont _icon;
        private CachedImage _circle;

        public LibraryItemCell()
        {
            // Rows of 22, 28 and 28 hold date, title and subtitle, and a 1-unit row holds the
            // separator; the first column is fixed at 90 for the circle and icon, and the second
            // takes the remaining width.
            _grid = new Grid
            {
                RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition { Height = new GridLength(22)},
                new RowDefinition { Height = new GridLength(28)},
                new RowDefinition { Height = new GridLength(28)},
                new RowDefinition { Height = new GridLength(1)},
            },
                ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition {Width = new GridLength(90)},
                new ColumnDefinition()
            },
                Padding = new Thickness(0, 5, 5, 5),
                HeightRequest = 80,
                RowSpacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                AutomationId = "c-yourday-cell"
            };

            // On UWP the title does not wrap; elsewhere long text is cut at the end with an
            // ellipsis, and the subtitle follows the same rule.
            _title = new Label
            {
                FontSize = 18,
                TextColor = Color.FromHex("#444"),
                LineBreakMode = Device.RuntimePlatform == "UWP" ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation
            };
            _subtitle = new Label
            {
                FontSize = 14,
                TextColor = Color.FromHex("#666"),
                LineBreakMode = Device.RuntimePlatform == "UWP" ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation
            };
            _date = new Label
            {
                FontSize = 14,
                TextColor = Color.FromHex("#666"),
                LineBreakMode = LineBreakMode.NoWrap
            };
            _icon = new IconFont
            {
                FontSize = 30,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 10),
                Text = "\uE018",
                FontFamily = "melvorix_icon_font",
                LineBreakMode = LineBreakMode.NoWrap
            };
            // Starts from a placeholder image that OnBindingContextChanged replaces; the
            // transformation crops whichever image loads into a circle.
            _circle = new CachedImage
            {
                Source = "greensquare.jpg",
                Transformations = new List<FFImageLoading.Work.ITransformation> { new CircleTransformation() },
                Margin = new Thickness(0, 0, 0, 10)
            };
            var _hr = new BoxView
            {
                BackgroundColor = Color.FromHex("#eee"),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _title.SetBinding(Label.TextProperty, "Title");
            _subtitle.SetBinding(Label.TextProperty, "SubTitle");

            _grid.Children.Add(_circle, 0, 0);
            Grid.SetRowSpan(_circle, 3);
            // Added after the circle in the same cell, so the glyph is drawn on top of it.
            _grid.Children.Add(_icon, 0, 0);
            Grid.SetRowSpan(_icon, 3);
            _grid.Children.Add(_date, 1, 0);
            _grid.Children.Add(_title, 1, 1);
            _grid.Children.Add(_subtitle, 1, 2);

            _grid.Children.Add(_hr, 0, 3);
            Grid.SetColumnSpan(_hr, 2);

            View = _grid;
            View.SizeChanged += View_SizeChanged;
        }

        private void View_SizeChanged(object sender, EventArgs e)
        {
            // Uses the whole cell width rather than the second column's width; the arguments are
            // ignored, so OnAppearing can pass nulls.
            _title.WidthRequest = View.Width;
            _subtitle.WidthRequest = View.Width;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            View_SizeChanged(null, null);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (BindingContext != null)
            {
                // Exact type match: a subclass of YourDayItem or any other context leaves the
                // circle and date text unchanged.
                if (BindingContext.GetType() == typeof(YourDayItem))
                {
                    YourDayItem item = (YourDayItem)BindingContext;

                    // Today is midnight at the start of the current day, so an item dated
                    // yesterday evening is red with its day and full month name, one dated any
                    // time today is orange, and one dated midnight tomorrow or later is blue.
                    if (item.Date < DateTime.Today)
                    {
                        _circle.Source = "redsquare.jpg";
                        _date.Text = "Due back " + item.Date.ToString("dd MMMM");
                    }
                    else if (item.Date < DateTime.Today.AddDays(1))
                    {
                        _circle.Source = "orangesquare.jpg";
                        _date.Text = "Due back today";
                    }
                    else
                    {
                        _circle.Source = "bluesquare.jpg";
                        _date.Text = "Due back " + item.Date.ToString("dd MMMM");
                    }
                }
            }
        }
    }
}
