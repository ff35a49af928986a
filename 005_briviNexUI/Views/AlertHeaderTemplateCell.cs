/*
 * A header cell that shows a name beside a thin red bar on a light grey strip. The label's text
 * binds to the Name property of the cell's binding context.
 */
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class AlertHeaderTemplateCell : ViewCell
    {
        public static readonly BindableProperty NameProperty =
            BindableProperty.Create("Name", typeof(string), typeof(UpcomingHeaderTemplateCell), "", BindingMode.OneWay);

        private BoxView _boxView;
        private StackLayout _stack;

        public AlertHeaderTemplateCell()
        {
            _boxView = new BoxView
            {
                BackgroundColor = Color.White,
                WidthRequest = 5,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            // This replaces the white set in the initializer, so the bar always shows red.
            _boxView.BackgroundColor = Color.FromHex("#db1c24");

            var nameLabel = new Label
            {
                TextColor = Color.Black,
                AutomationId = "t-YourDayHeader-title",
                LineBreakMode = Device.RuntimePlatform == "UWP" ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 20,
            };

            nameLabel.SetBinding(Label.TextProperty, "Name");

            _stack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.FromHex("#f7f7f7"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0)
            };

            _stack.Children.Add(_boxView);
            _stack.Children.Add(nameLabel);

            // The bar is added before the label, so in the horizontal stack it sits at the left
            // edge. The stack then becomes the cell's view.
            View = _stack;
        }
    }
}
