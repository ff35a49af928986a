/*
 * A card-style list cell for a building, with white text on a frame. The name passes through a
 * converter, a large count is bound to TotalAvailableOrOffline, and a fixed caption sits below.
 * The frame's colour binds to BackgroundColor on the binding context. After each resize, and again
 * when the cell appears, the inner stack turns horizontal or vertical depending on whether the
 * main page is at least 600 wide. The name label is then stretched to the view's width.
 */
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Converters;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    public class BuildingListCell : ViewCell
    {
        private Label nameLabel;
        private Label totalLabel;
        private Label totalsubLabel;
        private StackLayout stack;
        /// <summary>
        /// This is the main-page width at or above which the content stack is laid out
        /// horizontally.
        /// </summary>
        public const double WideLayoutWidth = 600;

        public static BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(BuildingListCell), "unset");
        public static BindableProperty TotalProperty = BindableProperty.Create("TotalAvailableOrOffline", typeof(string), typeof(BuildingListCell), "16");
        public static BindableProperty BackgroundColorProperty = BindableProperty.Create("BackgroundColor", typeof(Color), typeof(BuildingListCell), Color.White);
        public BuildingListCell()
        {
            // wrapper view for one row in the list view
            var frame = new Frame()
            {
                HasShadow = Device.RuntimePlatform != "iOS",
                CornerRadius = 3f,
                Margin = new Thickness(16, 8, 16, 8),
                BackgroundColor = Color.White,
                Padding = new Thickness(16),
                AutomationId = "l-pcfinder-building"
            };

            // contend of the list cell
            stack = new StackLayout() { VerticalOptions = LayoutOptions.FillAndExpand };
            var label_stack = new StackLayout();

            // Building Name
            nameLabel = new Label
            {
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                Margin = new Thickness(0, 0, 0, 18),
                LineBreakMode = LineBreakMode.NoWrap,
            };

            totalLabel = new Label
            {
                TextColor = Color.White,
                FontSize = 58,
                Margin = new Thickness(-2, 0, 0, -8),
                LineBreakMode = LineBreakMode.NoWrap,
            };

            totalsubLabel = new Label
            {
                Text = "available computers",
                FontSize = 12,
                TextColor = Color.White,
                Opacity = 0.5,
                LineBreakMode = LineBreakMode.NoWrap,
            };

            // The string "ToUpper" is passed to BuildingNameConverter as its converter parameter.
            var binding = new Binding("Name", converter: new BuildingNameConverter(), converterParameter: "ToUpper");
            nameLabel.SetBinding(Label.TextProperty, binding);

            totalLabel.SetBinding(Label.TextProperty, "TotalAvailableOrOffline");
            // Once bound, the frame's colour comes from the binding context's BackgroundColor and
            // replaces the white set above.
            frame.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");
            // On iOS the frame has no shadow and a fixed height of 135; on other platforms the
            // height follows the content.
            if (Device.RuntimePlatform == "iOS")
            {
                frame.HeightRequest = 135;
            }

            // add contents to the views
            frame.Content = stack;
            stack.Children.Add(label_stack);

            label_stack.Children.Add(nameLabel);
            label_stack.Children.Add(totalLabel);
            label_stack.Children.Add(totalsubLabel);

            View = frame;
            // Each size change of the view runs the orientation check again.
            View.SizeChanged += View_SizeChanged;
        }

        private void View_SizeChanged(object sender, EventArgs e)
        {
            // The check uses the main page's width, not this cell's width. For example, a page 700
            // wide gives 700 >= 600, so the stack turns horizontal; at 599 it goes back to
            // vertical.
            if (LayoutHelper.MainPageWidth() >= WideLayoutWidth)
            {
                stack.Orientation = StackOrientation.Horizontal;
            }
            else
            {
                stack.Orientation = StackOrientation.Vertical;
            }

            // This keeps the name label as wide as the view after every resize.
            nameLabel.WidthRequest = View.Width;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The same layout step runs on appearing, so orientation and label width are set
            // before any later resize. The handler ignores both arguments, so passing null is
            // fine.
            View_SizeChanged(null, null);
        }
    }

}
