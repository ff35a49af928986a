/*
 * Builds a developer-options page in code: a title bound to PageTitle, then section headers,
 * caption/value rows and three command buttons, stacked in a scrollable layout in the order they
 * are added. Every detail row and button, and the "User Details" header, bind IsVisible to
 * IsAdmin. The "Settings" and "Secure Storage" headers stay visible regardless. Theme-dependent
 * colours are fetched by key through FindResource, which checks the page's resources before the
 * application's.
 */
using briviNex.Maui.ViewModels;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;

namespace briviNex.Maui.Views
{
    public partial class DeveloperOptionsView : BaseView
    {
        private RadButton RadButtonTestCrash;
        private RadButton RadButtonClearCache;
        private RadButton RadButtonPushNotificationDevOptions;

        //constructor
        public DeveloperOptionsView()
        {
            // The binding context is assigned before the tree is built, so every binding created
            // below resolves against it as soon as it is attached.
            this.BindingContext = BindingContextService.GetBindingContext(typeof(DeveloperOptionsView));
            InitializeComponent();
        }

        /// <summary>
        /// Builds the title view and the page content. Rows appear in the order they are added, so
        /// inserting a row means placing its Add call at the wanted position.
        /// </summary>
        private void InitializeComponent()
        {
            var titleLabel = new Label
            {
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Start,
                TextColor = Colors.White,
                VerticalOptions = LayoutOptions.Center
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("PageTitle"));
            var titleGrid = new Grid();
            titleGrid.Children.Add(titleLabel);
            Shell.SetTitleView(this, titleGrid);

            var content = new StackLayout();
            content.SetAppTheme<object>(VisualElement.BackgroundColorProperty,
                FindResource("Light-TabAreaBackground"), FindResource("Dark-TabAreaBackground"));

            content.Children.Add(CreateSectionHeader("Settings", false));
            content.Children.Add(CreateDetailRow("App Version:", "Version", true, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Build type:", "Environment", true, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Bff Url:", "BffUrl", true, new Thickness(10, 0, 10, 10)));

            content.Children.Add(CreateSectionHeader("User Details", true));
            content.Children.Add(CreateDetailRow("User Display Name:", "DisplayName", false, new Thickness(10, 0, 10, 0)));
            content.Children.Add(CreateDetailRow("User Login Id:", "LoginId", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Demo mode:", "DemoMode", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Selected campus:", "SelectedCampus", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Selected timetable:", "SelectedTimeTableView", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Analytics opt in:", "AnalyticsOptIn", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Analytics set:", "AnalyticsSet", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("IOS PN token:", "IosPushNotificationDeviceToken", false, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Restricted access:", "RestrictedAccess", false, new Thickness(10, 0, 10, 10)));

            content.Children.Add(CreateSectionHeader("Secure Storage", false));
            content.Children.Add(CreateDetailRow("Cached device token:", "CachedDeviceToken", true, new Thickness(10, 0, 10, 10)));
            content.Children.Add(CreateDetailRow("Cached tags:", "CachedTags", true, new Thickness(10, 0, 10, 10)));

            RadButtonTestCrash = CreateAdminButton("RadButtonTestCrash", "Test Crash", "TestCrashCommand",
                new Thickness(30, 30, 30, 0), Colors.Red);
            content.Children.Add(RadButtonTestCrash);

            RadButtonClearCache = CreateAdminButton("RadButtonClearCache", "Clear Cache", "ClearCacheCommand",
                new Thickness(30, 10, 30, 0), Colors.DarkGray);
            content.Children.Add(RadButtonClearCache);

            RadButtonPushNotificationDevOptions = CreateAdminButton("RadButtonPushNotificationDevOptions", "Push Notification Options",
                "PushNotificationDevOptionsCommand", new Thickness(30, 10, 30, 30), Colors.DarkGray);
            content.Children.Add(RadButtonPushNotificationDevOptions);

            Content = new ScrollView { Content = content };
        }

        /// <summary>
        /// Lays out a two-column grid: a 5-unit themed highlight bar on the left and the title
        /// filling the rest. When adminOnly is true, the header is shown only while IsAdmin is
        /// true.
        /// </summary>
        private Grid CreateSectionHeader(string title, bool adminOnly)
        {
            var header = new Grid
            {
                Margin = new Thickness(0, 0, 0, 0),
                Padding = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(5)),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            header.SetAppTheme<object>(VisualElement.BackgroundColorProperty,
                FindResource("White"), FindResource("Dark-WhiteToGrey"));
            if (adminOnly)
            {
                header.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAdmin"));
            }

            var highlight = new BoxView { WidthRequest = 5 };
            Grid.SetColumn(highlight, 0);
            highlight.SetAppTheme<object>(BoxView.ColorProperty,
                FindResource("Light-DirectoryHighlight"), FindResource("Dark-DirectoryHighlight"));
            header.Children.Add(highlight);

            var label = new Label
            {
                Margin = new Thickness(15, 15, 15, 18),
                HorizontalOptions = LayoutOptions.Fill,
                Style = FindResource("LabelHeader") as Style,
                Text = title,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(label, 1);
            label.SetAppTheme<object>(Label.TextColorProperty,
                FindResource("Light-TitleColour"), FindResource("Dark-TitleColour"));
            header.Children.Add(label);

            return header;
        }

        /// <summary>
        /// When fixedCaptionWidth is true, the caption column is Auto and the caption is 165 wide,
        /// with the value indented 28 further. For example, "Bff Url:" gets a 165-wide caption and
        /// the value starts 28 after it. When false, both columns are Star and split the row width
        /// equally.
        /// </summary>
        private static Grid CreateDetailRow(string caption, string path, bool fixedCaptionWidth, Thickness padding)
        {
            var row = new Grid
            {
                Padding = padding,
                ColumnDefinitions =
                {
                    new ColumnDefinition(fixedCaptionWidth ? GridLength.Auto : GridLength.Star),
                    new ColumnDefinition(GridLength.Star)
                },
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto)
                }
            };
            row.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAdmin"));

            var captionLabel = new Label
            {
                Padding = new Thickness(0, 10, 0, 0),
                FontAttributes = FontAttributes.Bold,
                Text = caption
            };
            if (fixedCaptionWidth)
            {
                // Inside the Auto column, this width lines up the value column across every
                // fixed-width row.
                captionLabel.WidthRequest = 165;
            }
            row.Children.Add(captionLabel);

            var valueLabel = new Label
            {
                Padding = fixedCaptionWidth ? new Thickness(28, 10, 0, 0) : new Thickness(0, 10, 0, 0)
            };
            Grid.SetColumn(valueLabel, 1);
            valueLabel.SetBinding(Label.TextProperty, new Binding(path));
            row.Children.Add(valueLabel);

            return row;
        }

        /// <summary>
        /// StyleId carries the given name. The command and visibility are both taken from the
        /// binding context, the latter from IsAdmin.
        /// </summary>
        private static RadButton CreateAdminButton(string name, string text, string commandPath, Thickness margin, Color background)
        {
            var button = new RadButton
            {
                StyleId = name,
                Margin = margin,
                BackgroundColor = background,
                Text = text
            };
            button.SetBinding(Button.CommandProperty, new Binding(commandPath));
            button.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAdmin"));
            return button;
        }

        /// <summary>
        /// Returns null when the key is found in neither the page's resources nor the application's
        /// resources, and that null is then passed on to SetAppTheme or the Style cast.
        /// </summary>
        private object FindResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
