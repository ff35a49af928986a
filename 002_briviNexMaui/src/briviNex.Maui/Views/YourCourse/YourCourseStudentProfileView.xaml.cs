/*
 * Builds the student profile page in code: InitializeComponent registers page resources, then
 * assembles a header with photo, name, id and tappable email, two attendance sections, a course
 * list and two bookmark buttons over a pull-to-refresh stack. Data shown comes from bindings to
 * view model properties or paths resolved against the binding context. Theme colours are looked up
 * by key in application resources through GetColour. The BoxView style's colour setter gets its
 * light/dark value from CreateThemeBinding, which relies on SetterValueTarget.
 */
using CommunityToolkit.Maui.Converters;
using briviNex.Maui.Helpers.Converters;
using briviNex.Maui.ViewModels.YourCourse;
using Microsoft.Maui.Controls.Xaml;
using Telerik.Maui.Controls;


namespace briviNex.Maui.Views.YourCourse;


/// <summary>
/// Your Course Student Profile View
/// </summary>
public partial class YourCourseStudentProfileView : BaseView
{
    private Grid OuterGrid;
    private CollectionView YourCourseCourses;
    private Grid Add;
    private RadButton Bookmark;
    private Grid Remove;
    private RadButton RemoveBookmark;

    /// <summary>
    /// Both bookmark buttons share one command; their visibility binds to PersonBookmarked and its
    /// inverse, so one shows at a time. Adding the refresh view to OuterGrid first places the
    /// buttons above it.
    /// </summary>
    private void InitializeComponent()
    {
        // Page resources
        var courseTemplate = new DataTemplate(LoadCourseTemplate);
        var byteArrayToImageSourceConverter = new ByteArrayToImageSourceConverter();

        var boxViewStyle = new Style(typeof(BoxView));
        boxViewStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1d });
        var boxViewColourSetter = new Setter { Property = BoxView.ColorProperty };
        boxViewColourSetter.Value = CreateThemeBinding(boxViewColourSetter, "Light-LineBackground", "Dark-LineBackground");
        boxViewStyle.Setters.Add(boxViewColourSetter);

        Resources = new ResourceDictionary
        {
            { "CourseTemplate", courseTemplate },
            { "ByteArrayToImageSourceConverter", byteArrayToImageSourceConverter },
            { "AllTrueConverter", new AllTrueMultiConverter() },
            { "InverterConverter", new InvertedBoolConverter() },
            { "BoxViewStyle", boxViewStyle }
        };

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

        // Title
        var titleLabel = new Label
        {
            FontSize = 24d,
            HorizontalOptions = LayoutOptions.Start,
            TextColor = Colors.White,
            VerticalOptions = LayoutOptions.Center
        };
        titleLabel.SetBinding(Label.TextProperty, nameof(YourCourseStudentProfileViewModel.PageTitle));
        Shell.SetTitleView(this, new Grid { titleLabel });

        // Profile header
        var profileImage = new Image { Aspect = Aspect.AspectFill };
        profileImage.SetBinding(Image.SourceProperty, nameof(YourCourseStudentProfileViewModel.ProfileImageByteArray), BindingMode.OneWay, byteArrayToImageSourceConverter);

        var profileImageBorder = new RadBorder
        {
            Margin = new Thickness(10d, 5d, 15d, 0d),
            CornerRadius = new Thickness(35d),
            HeightRequest = 70d,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            WidthRequest = 70d,
            ZIndex = 1,
            Content = profileImage
        };
        profileImageBorder.SetAppThemeColor(RadBorder.BorderColorProperty, GetColour("Gray300"), GetColour("Gray300"));
        profileImageBorder.SetValue(Microsoft.Maui.Controls.Compatibility.Layout.IsClippedToBoundsProperty, true);
        Grid.SetRowSpan(profileImageBorder, 3);
        Grid.SetColumn(profileImageBorder, 1);

        var nameLabel = new Label
        {
            Margin = new Thickness(0d, 10d, 0d, 0d),
            FontFamily = "Lato",
            FontSize = 22d,
            LineBreakMode = LineBreakMode.TailTruncation,
            TextColor = Colors.White
        };
        nameLabel.SetBinding(Label.TextProperty, "Person.Name");
        Grid.SetRow(nameLabel, 0);
        Grid.SetColumn(nameLabel, 2);

        var idLabel = new Label
        {
            Margin = new Thickness(0d, 0d, 0d, 10d),
            FontFamily = "Lato",
            FontSize = 14d,
            LineBreakMode = LineBreakMode.TailTruncation,
            TextColor = Colors.White
        };
        idLabel.SetBinding(Label.TextProperty, "Person.Id");
        Grid.SetRow(idLabel, 1);
        Grid.SetColumn(idLabel, 2);

        var highlightBox = new BoxView { WidthRequest = 5d };
        highlightBox.SetAppThemeColor(BoxView.ColorProperty, GetColour("Light-DirectoryHighlight"), GetColour("Dark-DirectoryHighlight"));
        Grid.SetRow(highlightBox, 2);
        Grid.SetColumn(highlightBox, 0);

        var emailIconLabel = new Label
        {
            FontAutoScalingEnabled = false,
            FontFamily = "MelvorixIconFont",
            FontSize = 24d,
            HorizontalTextAlignment = TextAlignment.Center,
            Text = "\uE006",
            VerticalTextAlignment = TextAlignment.Center
        };
        emailIconLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("White"), GetColour("Dark-WhiteToGrey"));
        emailIconLabel.SetAppThemeColor(Label.TextColorProperty, GetColour("Light-DirectoryHighlight"), GetColour("Dark-DirectoryHighlight"));
        Grid.SetRow(emailIconLabel, 0);
        Grid.SetColumn(emailIconLabel, 0);

        var emailLabel = new Label
        {
            Padding = new Thickness(10d, 20d),
            FontSize = 16d
        };
        emailLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("White"), GetColour("Dark-WhiteToGrey"));
        emailLabel.SetBinding(Label.TextProperty, "Person.Email");
        Grid.SetRow(emailLabel, 0);
        Grid.SetColumn(emailLabel, 1);

        var emailGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(50d)),
                new ColumnDefinition(GridLength.Auto)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto))
        };
        emailGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("White"), GetColour("Dark-WhiteToGrey"));
        var sendEmailTap = new TapGestureRecognizer();
        sendEmailTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(YourCourseStudentProfileViewModel.SendEmailCommand));
        emailGrid.GestureRecognizers.Add(sendEmailTap);
        emailGrid.Children.Add(emailIconLabel);
        emailGrid.Children.Add(emailLabel);
        Grid.SetRow(emailGrid, 2);
        Grid.SetColumn(emailGrid, 1);
        Grid.SetColumnSpan(emailGrid, 2);

        var headerGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(new GridLength(5d)),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto))
        };
        headerGrid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Light-TabBackground"), GetColour("Dark-TabBackground"));
        headerGrid.Children.Add(profileImageBorder);
        headerGrid.Children.Add(nameLabel);
        headerGrid.Children.Add(idLabel);
        headerGrid.Children.Add(highlightBox);
        headerGrid.Children.Add(emailGrid);

        // Attendance
        var yearAttendanceGrid = CreateAttendanceGrid("ATTENDANCE IN CURRENT ACADEMIC YEAR", "Person.AttendanceInYear");
        var recentAttendanceGrid = CreateAttendanceGrid("ATTENDANCE IN LAST TWO WEEKS", "Person.AttendanceLastTwoWeeks");

        // Courses
        var coursesBar = new BoxView { WidthRequest = 5d };
        coursesBar.SetAppThemeColor(BoxView.ColorProperty, GetColour("Light-YourCoursePurple"), GetColour("Light-YourCoursePurple"));
        Grid.SetRow(coursesBar, 0);
        Grid.SetColumn(coursesBar, 0);

        var coursesLabel = new Label
        {
            Padding = new Thickness(10d, 15d),
            FontSize = 18d,
            HorizontalOptions = LayoutOptions.Fill,
            LineBreakMode = LineBreakMode.WordWrap,
            Text = "Courses"
        };
        coursesLabel.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("White"), GetColour("Dark-WhiteToGrey"));
        coursesLabel.SetAppThemeColor(Label.TextColorProperty, GetColour("Light-TitleColour"), GetColour("Dark-TitleColour"));
        Grid.SetRow(coursesLabel, 0);
        Grid.SetColumn(coursesLabel, 1);

        var coursesHeaderGrid = new Grid();
        coursesHeaderGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        coursesHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5d) });
        coursesHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        coursesHeaderGrid.Children.Add(coursesBar);
        coursesHeaderGrid.Children.Add(coursesLabel);

        YourCourseCourses = new CollectionView
        {
            ItemTemplate = courseTemplate,
            SelectionMode = SelectionMode.Single
        };
        YourCourseCourses.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Light-MainBackground"), GetColour("Dark-MainBackground"));
        YourCourseCourses.SetBinding(ItemsView.ItemsSourceProperty, nameof(YourCourseStudentProfileViewModel.Courses));
        YourCourseCourses.SetBinding(SelectableItemsView.SelectedItemProperty, nameof(YourCourseStudentProfileViewModel.SelectedCourse));
        YourCourseCourses.SetBinding(SelectableItemsView.SelectionChangedCommandProperty, nameof(YourCourseStudentProfileViewModel.CourseChangedCommand));

        var contentStack = new StackLayout();
        contentStack.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Light-MainBackgroundAlt"), GetColour("Dark-WhiteToGrey"));
        contentStack.SetBinding(VisualElement.IsVisibleProperty, nameof(YourCourseStudentProfileViewModel.IsInitialized));
        contentStack.Children.Add(headerGrid);
        contentStack.Children.Add(yearAttendanceGrid);
        contentStack.Children.Add(recentAttendanceGrid);
        contentStack.Children.Add(coursesHeaderGrid);
        contentStack.Children.Add(YourCourseCourses);

        var refreshView = new RefreshView { Content = contentStack };
        refreshView.SetBinding(RefreshView.CommandProperty, nameof(YourCourseStudentProfileViewModel.RefreshStudentCommand));
        refreshView.SetBinding(RefreshView.IsRefreshingProperty, nameof(YourCourseStudentProfileViewModel.IsRefreshing));

        // Bookmark buttons
        Bookmark = new RadButton
        {
            Margin = new Thickness(0d, 0d, 10d, 10d),
            CornerRadius = 35,
            FontAutoScalingEnabled = false,
            FontFamily = "MelvorixIconFont",
            FontSize = 34d,
            HeightRequest = 70d,
            Text = "\uE02F",
            VerticalOptions = LayoutOptions.End,
            WidthRequest = 70d
        };
        Bookmark.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Bookmark-Green"), GetColour("Bookmark-Green"));
        Bookmark.SetBinding(Button.CommandProperty, nameof(YourCourseStudentProfileViewModel.BookmarkPressedCommand));
        Bookmark.SetBinding(VisualElement.IsVisibleProperty, nameof(YourCourseStudentProfileViewModel.PersonBookmarked), converter: new InverseBooleanConverter());
        Bookmark.SetAppThemeColor(Button.TextColorProperty, GetColour("White"), GetColour("White"));

        Add = new Grid
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.End
        };
        Add.Children.Add(Bookmark);

        RemoveBookmark = new RadButton
        {
            Margin = new Thickness(0d, 0d, 10d, 10d),
            CornerRadius = 35,
            FontAutoScalingEnabled = false,
            FontFamily = "MelvorixIconFont",
            FontSize = 34d,
            HeightRequest = 70d,
            MaximumHeightRequest = 70d,
            MaximumWidthRequest = 70d,
            Text = "\uE02D",
            WidthRequest = 70d
        };
        RemoveBookmark.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Bookmark-Red"), GetColour("Bookmark-Red"));
        RemoveBookmark.SetBinding(Button.CommandProperty, nameof(YourCourseStudentProfileViewModel.BookmarkPressedCommand));
        RemoveBookmark.SetBinding(VisualElement.IsVisibleProperty, nameof(YourCourseStudentProfileViewModel.PersonBookmarked));
        RemoveBookmark.SetAppThemeColor(Button.TextColorProperty, GetColour("White"), GetColour("White"));

        Remove = new Grid
        {
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.End
        };
        Remove.Children.Add(RemoveBookmark);

        OuterGrid = new Grid();
        OuterGrid.Children.Add(refreshView);
        OuterGrid.Children.Add(Add);
        OuterGrid.Children.Add(Remove);

        Content = OuterGrid;
    }

    private static Grid CreateAttendanceGrid(string title, string attendancePath)
    {
        var titleLabel = new Label
        {
            Padding = new Thickness(20d, 0d),
            FontAttributes = FontAttributes.Bold,
            FontSize = 12d,
            Text = title
        };
        Grid.SetRow(titleLabel, 0);
        Grid.SetColumn(titleLabel, 0);

        var valueLabel = new Label
        {
            Padding = new Thickness(20d, 10d, 0d, 10d),
            FontSize = 16d
        };
        // Each call binds to the caller's path, so one builder serves both attendance figures.
        valueLabel.SetBinding(Label.TextProperty, attendancePath, converter: new MessageIfEmptyConverter());
        Grid.SetRow(valueLabel, 1);
        Grid.SetColumn(valueLabel, 0);

        var separator = new BoxView
        {
            Margin = new Thickness(0d, 10d, 0d, 0d),
            HeightRequest = 2d
        };
        separator.SetAppThemeColor(BoxView.ColorProperty, GetColour("Gray200"), GetColour("Dark-LineBackground"));
        Grid.SetRow(separator, 2);
        Grid.SetColumn(separator, 0);
        Grid.SetColumnSpan(separator, 2);

        var grid = new Grid
        {
            Padding = new Thickness(0d, 10d, 0d, 0d),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto))
        };
        grid.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColour("Light-MainBackground"), GetColour("Dark-MainBackground"));
        grid.Children.Add(titleLabel);
        grid.Children.Add(valueLabel);
        grid.Children.Add(separator);
        return grid;
    }

    /// <summary>
    /// Throws if the key is absent or the resource is not a Color.
    /// </summary>
    private static Color GetColour(string key) => (Color)Application.Current.Resources[key];

    private static BindingBase CreateThemeBinding(Setter setter, string lightKey, string darkKey)
    {
        var themeBinding = new AppThemeBindingExtension
        {
            Light = GetColour(lightKey),
            Dark = GetColour(darkKey)
        };
        // ProvideValue needs a target object and property, which SetterValueTarget supplies as the
        // setter and its Value property.
        return ((IMarkupExtension<BindingBase>)themeBinding).ProvideValue(new SetterValueTarget(setter));
    }

    private sealed class SetterValueTarget : IServiceProvider, IProvideValueTarget
    {
        public SetterValueTarget(Setter setter) => TargetObject = setter;

        public object TargetObject { get; }

        public object TargetProperty => typeof(Setter).GetProperty(nameof(Setter.Value));

        /// <summary>
        /// Answers only IProvideValueTarget requests and returns null for any other service.
        /// </summary>
        public object GetService(Type serviceType) => serviceType == typeof(IProvideValueTarget) ? this : null;
    }
}
