/*
 * Shows a news item as a rounded white card with an image, title and release date bound to the
 * binding context. On each size change, and once when the cell appears, the card stacks image
 * above text on narrow pages and places them side by side when the main page is at least
 * WideLayoutWidth wide.
 */
using FFImageLoading.Forms;
using briviNex.Core.Helpers;
using briviNex.Core.Helpers.Converters;
using System;
using Xamarin.Forms;

namespace briviNex.UI.Views
{
    /// <summary>
    /// A standard layout for news items in the ListView
    /// </summary>
    public class NewsListCell : ViewCell
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(NewsListCell), "");
        public static readonly BindableProperty DateProperty = BindableProperty.Create("Date", typeof(string), typeof(NewsListCell), "");
        public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(string), typeof(NewsListCell), "");
        private Label titleLabel;
        private Label dateLabel;
        private CachedImage image;
        private StackLayout stack;

        /// <summary>
        /// Main page width at or above which the card switches to the side-by-side layout.
        /// </summary>
        public const double WideLayoutWidth = 768;
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }
        public string Date { get { return (string)GetValue(DateProperty); } set { SetValue(DateProperty, value); } }
        public string ImageSource { get { return (string)GetValue(ImageSourceProperty); } set { SetValue(ImageSourceProperty, value); } }

        public NewsListCell()
        {
            // Shadow is turned off on iOS only; the 10-unit padding is what the image's negative
            // margins cancel so it reaches the card's edges.
            Frame mainFrame = new Frame
            {
                HasShadow = Device.RuntimePlatform != Device.iOS,
                CornerRadius = 3,
                Margin = new Thickness(10, 5, 10, 20),
                Padding = new Thickness(10),
                BackgroundColor = Color.White,
                AutomationId = "t-newslist-frame"
            };

            stack = new StackLayout { VerticalOptions = LayoutOptions.FillAndExpand };
            var subStack = new StackLayout { };

            // Margins of -10 on left, top and right let the image run to the card's top edge; the
            // initial Source is replaced by the DefaultImagePath binding.
            image = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 260,
                AutomationId = "t-newslist-image",
                Margin = new Thickness(-10, -10, -10, 0),
                Source = ImageSource
            };
            titleLabel = new Label { TextColor = Color.Black, AutomationId = "t-newslist-title", HeightRequest = 20, LineBreakMode = Device.RuntimePlatform == "UWP" ? LineBreakMode.NoWrap : LineBreakMode.TailTruncation };
            dateLabel = new Label { FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), TextColor = Color.Gray, AutomationId = "t-newslist-date", LineBreakMode = LineBreakMode.NoWrap };

            image.SetBinding(CachedImage.SourceProperty, "DefaultImagePath");
            titleLabel.SetBinding(Label.TextProperty, "Title");
            dateLabel.SetBinding(Label.TextProperty, "ReleaseDate", BindingMode.Default, new DateConverter());

            mainFrame.Content = stack;
            stack.Children.Add(image);
            stack.Children.Add(subStack);
            subStack.Children.Add(titleLabel);
            subStack.Children.Add(dateLabel);

            View = mainFrame;
            View.SizeChanged += View_SizeChanged;
        }

        private void View_SizeChanged(object sender, EventArgs e)
        {
            // Wide pages: the image fills the card's left side, with -10 margins on left, top and
            // bottom and a 10-unit gap before the text, and a height request of -1 clears the
            // fixed height.
            if (LayoutHelper.MainPageWidth() >= WideLayoutWidth)
            {
                stack.Orientation = StackOrientation.Horizontal;
                image.Margin = new Thickness(-10, -10, 10, -10);
                image.HeightRequest = -1;
            } else
            {
                // Narrow pages: the image returns to the top at three quarters of the cell height,
                // so a 400-unit cell gives a 300-unit image.
                stack.Orientation = StackOrientation.Vertical;
                image.Margin = new Thickness(-10, -10, -10, 0);
                image.HeightRequest = View.Height / 4 * 3;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Applies the layout for the current page width before any size change has fired.
            View_SizeChanged(null, null);
        }
    }
}
