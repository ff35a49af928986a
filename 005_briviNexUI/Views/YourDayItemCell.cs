/*
 * Builds a list cell in code for YourDayItem entries. A 90-wide left column overlays the bound
 * time on a circular image. The right column stacks the date, title and subtitle above a one-unit
 * separator row. Title, subtitle and time come from bindings. The date text, margins, image and
 * all-day text are set by hand whenever the binding context changes. On size changes and on
 * appearing, the cell width is copied into the title and subtitle width requests.
 */
using System;
using System.Collections.Generic;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using briviNex.Core.Helpers.Converters;
using static briviNex.Core.Models.Enums;
using briviNex.Core.Models.General;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class YourDayItemCell : ViewCell
    {
        private Grid _grid;
        private Label _title;
        private Label _subtitle;
        private Label _date;
        private Label _time;
        private CachedImage _circle;

        public YourDayItemCell()
        {
            // The rows hold the date (22), title (28), subtitle (28) and separator (1). The first
            // column is fixed at 90, and the second takes the remaining width.
            _grid = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(22 )},
                    new RowDefinition { Height = new GridLength(28) },
                    new RowDefinition { Height = new GridLength(28) },
                    new RowDefinition { Height = new GridLength(1) }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(90) },
                    new ColumnDefinition()
                },
                Padding = new Thickness(0,5,5,5),
                HeightRequest = 80,
                RowSpacing = 0,
                AutomationId = "c-yourday-cell"
            };

            // On UWP the text stays on one line without an ellipsis; on other platforms the tail
            // is cut with an ellipsis.
            _title = new Label { FontSize = 18, TextColor = Color.FromHex("#444"), LineBreakMode = Device.RuntimePlatform == Device.UWP ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation };
            _subtitle = new Label { FontSize = 14, TextColor = Color.FromHex("#666"), LineBreakMode = Device.RuntimePlatform == Device.UWP ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation };
            _date = new Label { FontSize = 14, TextColor = Color.FromHex("#666"), LineBreakMode = LineBreakMode.NoWrap };
            _time = new Label
            {
                FontSize = 16,
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 0, 0, 10),
                LineBreakMode = LineBreakMode.NoWrap
            };
            // The default square image is cropped to a circle by the transformation;
            // OnBindingContextChanged later swaps the source by item type.
            _circle = new CachedImage
            {
                Source = "greensquare.jpg",
                Transformations = new List<ITransformation> { new CircleTransformation() },
                Margin = new Thickness(0, 0, 0, 10)
            };
            var separatorLine = new BoxView
            {
                BackgroundColor = Color.FromHex("#eee"),
                HeightRequest = 1,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _title.SetBinding(Label.TextProperty, "Title");
            _subtitle.SetBinding(Label.TextProperty, "SubTitle");
            // Only the time label binds Date, through DateToTimeConverter; the date label is
            // filled in OnBindingContextChanged because its text depends on the item type and
            // year.
            _time.SetBinding(Label.TextProperty, "Date", converter: new DateToTimeConverter());

            // first column
            _grid.Children.Add(_circle, 0, 0);
            Grid.SetRowSpan(_circle, 3);
            // The time is added after the circle so it is drawn on top of it; both span the three
            // content rows and share the same bottom margin of 10, which keeps them centred
            // together.
            _grid.Children.Add(_time, 0, 0);
            Grid.SetRowSpan(_time, 3);

            // second column
            _grid.Children.Add(_date, 1, 0);
            _grid.Children.Add(_title, 1, 1);
            _grid.Children.Add(_subtitle, 1, 2);

            // separator
            _grid.Children.Add(separatorLine, 0, 3);
            Grid.SetColumnSpan(separatorLine, 2);

            View = _grid;

            View.SizeChanged += View_SizeChanged;
        }

        /// <summary>
        /// Copies the cell's current width into the title and subtitle width requests. It also runs
        /// from OnAppearing with null arguments, which this handler never reads.
        /// </summary>
        private void View_SizeChanged(object sender, System.EventArgs e)
        {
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

            // The exact type match means a subclass of YourDayItem or any other context leaves the
            // cell's earlier text, margins and image as they were. Item types other than Upcoming
            // and Notice change only the all-day text below.
            if (BindingContext != null && BindingContext.GetType() == typeof(YourDayItem))
            {
                var item = (YourDayItem)BindingContext;

                if (item.Type == YourDayItemType.Upcoming)
                {
                    _date.Text = item.IsOutlook ? "(Outlook Event)" : "";
                    if (item.IsOutlook)
                    {
                        _title.Margin = new Thickness(0);
                        _subtitle.Margin = new Thickness(0);
                    }
                    else
                    {
                        // With no Outlook note, the date row stays empty, so a top margin of -22
                        // pulls the title and subtitle up by the height of that row.
                        _title.Margin = new Thickness(0,-22,0,0);
                        _subtitle.Margin = new Thickness(0, -22, 0, 0);
                    }
                    _circle.Source = "greensquare.jpg";
                }
                if (item.Type == YourDayItemType.Notice)
                {
                    // The "dd MMMM" format leaves out the year for dates in the current year;
                    // dates in other years add it with yyyy.
                    var format = item.Date.Year == DateTime.Now.Year ? "dd MMMM" : "dd MMMM yyyy";
                    _date.Text = $"{item.Date.ToString(format)}{(item.IsOutlook ? " (Outlook Event)" : "")}";
                    _title.Margin = new Thickness(0);
                    _subtitle.Margin = new Thickness(0);
                    _circle.Source = "bluesquare.jpg";
                }

                // All-day items replace the time shown by the converter; other items keep the
                // bound value.
                if (item.AllDay)
                {
                    _time.Text = "All Day";
                }
            }
        }
    }
}
