using Xamarin.Forms;

namespace briviNex.UI.Views
{
    /// <summary>
    /// A black tab button laid out as a two-row grid, with an icon glyph above a small caption.
    /// Callers set both through IconLabel and TextLabel, and switch the selected look with
    /// Highlight and Unhighlight, which recolour the icon and the caption together.
    /// </summary>
    public class TabButtonView : Grid
    {
        IconFont _icon;
        Label _text;

        public TabButtonView()
        {
            BackgroundColor = Color.Black;

            _icon = new IconFont
            {
                Text = "\ue028",
                FontFamily = "melvorix_icon_font",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.NoWrap
            };

            _text = new Label 
            {
                Text = "Name",
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 10,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.NoWrap
            };

            // The star row takes whatever height the caption's auto row leaves, so the icon grows
            // with the button while the caption keeps its natural height.
            RowDefinitions.Add(new RowDefinition{ Height = GridLength.Star });
            RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Star });

            Children.Add(_icon, 0, 0);
            Children.Add(_text, 0, 1);
        }

        public IconFont IconLabel
        {
            get { return _icon; }
        }

        public Label TextLabel
        {
            get { return _text; }
        }

        /// <summary>
        /// Only text colours change; the black background stays the same in both states.
        /// </summary>
        public void Highlight()
        {
            _icon.TextColor = Color.LightSkyBlue;
            _text.TextColor = Color.LightSkyBlue;
        }

        public void Unhighlight()
        {
            // Restores the constructor's white, overwriting any colour a caller set through
            // IconLabel or TextLabel.
            _icon.TextColor = Color.White;
            _text.TextColor = Color.White;
        }
    }
}
