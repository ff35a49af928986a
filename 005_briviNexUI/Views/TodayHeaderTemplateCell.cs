/*
 * Builds a Today section header cell in code: a 5-wide green bar beside a 20-point black title on
 * a light grey horizontal strip. The title text is bound to the Name of whatever item the cell
 * displays.
 */
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class TodayHeaderTemplateCell : ViewCell
    {
        private BoxView _boxView;
        private StackLayout _stack;

        public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(UpcomingHeaderTemplateCell), "");

        public TodayHeaderTemplateCell()
        {
            this._boxView = new BoxView() { BackgroundColor = Color.White, WidthRequest = 5, VerticalOptions = LayoutOptions.FillAndExpand };
           
            this._boxView.BackgroundColor = Color.FromHex("#227b37");

            // On UWP long titles are not wrapped or ellipsised; on every other platform they end
            // with a trailing ellipsis.
            Label name = new Label
            {
                TextColor = Color.Black,
                AutomationId = "t-YourDayHeader-title",
                LineBreakMode = Device.RuntimePlatform == Device.UWP ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
            };

            // The "Name" path resolves against the binding context the cell passes down to its
            // view, so the title follows the bound item's Name.
            name.SetBinding(Label.TextProperty, "Name");

            this._stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromHex("#f7f7f7"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };

            // The bar is added first so that it sits at the left edge, ahead of the title.
            this._stack.Children.Add(this._boxView);
            this._stack.Children.Add(name);

            // The strip becomes the cell's visible content.
            this.View = this._stack;
        }
    }
}
