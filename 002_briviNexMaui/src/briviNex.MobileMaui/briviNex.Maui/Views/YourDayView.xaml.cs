/*
 * Builds the page in code: an update banner whose labels run GotoStoreCommand when tapped, a
 * back/next bar around a header, and a pull-to-refresh list whose rows are picked by a template
 * selector. Resource lookups search the page's own resources first, then the application's.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using briviNex.Maui.ViewModels;
using briviNex.Maui.Views.TemplateSelectors;
using Telerik.Maui.Controls;

namespace briviNex.Maui.Views;

/// <summary>
/// The YourDayView.
/// </summary>
public partial class YourDayView : BaseView
{
  private new Label Title;
  private new Label Content;
  private RadButton BtnBack;
  private RadButton BtnNext;
  private ListView YourDayCollectionView;

  /// <summary>
  /// Instantiates a new instance of the <see cref="YourDayView"/> class.
  /// </summary>
  /// <param name="viewModel">The view model.</param>
  public YourDayView(YourDayViewModel viewModel) : base(viewModel)
  {
    InitializeComponent();
  }

  /// <summary>
  /// The two local templates must be added before the selector is built, because GetStaticResource
  /// reads them at that moment.
  /// </summary>
  private void InitializeComponent()
  {
    Resources = new ResourceDictionary();
    Resources.Add("DefaultTemplate", new DataTemplate(LoadDefaultTemplate));
    Resources.Add("NoticeTemplate", new DataTemplate(LoadNoticeTemplate));

    var yourDayDataTemplateSelector = new YourDayItemTemplateSelector
    {
      AlertHeaderTemplate = (DataTemplate)GetStaticResource("AlertHeaderTemplate"),
      DefaultHeaderTemplate = (DataTemplate)GetStaticResource("DefaultHeaderTemplate"),
      DefaultTemplate = (DataTemplate)GetStaticResource("DefaultTemplate"),
      EmptyTemplate = (DataTemplate)GetStaticResource("EmptyTemplate"),
      LibraryTemplate = (DataTemplate)GetStaticResource("LibraryTemplate"),
      NoticeTemplate = (DataTemplate)GetStaticResource("NoticeTemplate"),
      TodayHeaderTemplate = (DataTemplate)GetStaticResource("TodayHeaderTemplate"),
      UpcomingTemplate = (DataTemplate)GetStaticResource("UpcomingHeaderTemplate"),
    };
    Resources.Add("YourDayDataTemplateSelector", yourDayDataTemplateSelector);
    Resources.Add("SelectedItemEventArgsConverter", new SelectedItemEventArgsConverter());

    var pageTitleLabel = new Label
    {
      FontSize = 24d,
      HorizontalOptions = LayoutOptions.Start,
      TextColor = Colors.White,
      VerticalOptions = LayoutOptions.Center,
    };
    pageTitleLabel.SetBinding(Label.TextProperty, "PageTitle");
    var titleViewGrid = new Grid();
    titleViewGrid.Children.Add(pageTitleLabel);
    Shell.SetTitleView(this, titleViewGrid);

    var pageGrid = new Grid
    {
      RowDefinitions =
      {
        new RowDefinition(GridLength.Auto),
        new RowDefinition(GridLength.Auto),
        new RowDefinition(GridLength.Star),
      },
    };

    var newVersionGrid = new Grid
    {
      ColumnDefinitions = { new ColumnDefinition(GridLength.Star) },
      HorizontalOptions = LayoutOptions.Fill,
      RowDefinitions =
      {
        new RowDefinition(GridLength.Auto),
        new RowDefinition(GridLength.Auto),
      },
    };
    newVersionGrid.SetAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("Light-UrgentNoticeTemplate"), GetStaticResource("Dark-UrgentNoticeTemplate"));
    Grid.SetRow(newVersionGrid, 0);

    Title = new Label
    {
      Margin = new Thickness(0d, 11d, 0d, 0d),
      FontFamily = "Lato",
      FontSize = 18d,
      HorizontalOptions = LayoutOptions.Center,
      LineBreakMode = LineBreakMode.NoWrap,
      TextColor = Colors.White,
      StyleId = "Title",
    };
    Title.SetBinding(VisualElement.IsVisibleProperty, "ShowNewVersionAvailable");
    Title.SetBinding(Label.TextProperty, "UpdateAppTitle");
    var titleTapGesture = new TapGestureRecognizer();
    titleTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "GotoStoreCommand");
    Title.GestureRecognizers.Add(titleTapGesture);
    newVersionGrid.Children.Add(Title);

    Content = new Label
    {
      Margin = new Thickness(0d, 0d, 0d, 12d),
      FontFamily = "Lato",
      FontSize = 18d,
      HorizontalOptions = LayoutOptions.Center,
      LineBreakMode = LineBreakMode.NoWrap,
      TextColor = Colors.White,
      StyleId = "Content",
    };
    Grid.SetRow(Content, 1);
    Content.SetBinding(VisualElement.IsVisibleProperty, "ShowNewVersionAvailable");
    Content.SetBinding(Label.TextProperty, "UpdateAppSubTitle");
    var contentTapGesture = new TapGestureRecognizer();
    contentTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "GotoStoreCommand");
    Content.GestureRecognizers.Add(contentTapGesture);
    newVersionGrid.Children.Add(Content);
    pageGrid.Children.Add(newVersionGrid);

    var navigationGrid = new Grid
    {
      ColumnDefinitions =
      {
        new ColumnDefinition(new GridLength(60d)),
        new ColumnDefinition(new GridLength(4d)),
        new ColumnDefinition(GridLength.Star),
        new ColumnDefinition(new GridLength(4d)),
        new ColumnDefinition(new GridLength(60d)),
      },
    };
    navigationGrid.SetAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("Light-TabBackground"), GetStaticResource("Dark-TabBackground"));
    Grid.SetRow(navigationGrid, 1);

    BtnBack = new RadButton
    {
      FontAutoScalingEnabled = false,
      FontFamily = "MelvorixIconFont",
      FontSize = 30d,
      Text = "\uE032",
      StyleId = "BtnBack",
    };
    BtnBack.SetAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("Light-TabBackground"), GetStaticResource("Dark-TabBackground"));
    BtnBack.SetBinding(Button.CommandProperty, "BackButtonCommand");
    BtnBack.SetBinding(Button.TextColorProperty, "BtnBackTextColour");
    navigationGrid.Children.Add(BtnBack);

    var backSeparator = new BoxView
    {
      HeightRequest = 45d,
      WidthRequest = 2d,
    };
    Grid.SetColumn(backSeparator, 1);
    backSeparator.SetValue(BoxView.ColorProperty, GetStaticResource("ButtonSeparator"));
    navigationGrid.Children.Add(backSeparator);

    var headerLabel = new Label
    {
      Padding = new Thickness(20d),
      FontFamily = "Lato",
      FontSize = 22d,
      HorizontalTextAlignment = TextAlignment.Center,
      TextColor = Colors.White,
      VerticalTextAlignment = TextAlignment.Center,
    };
    Grid.SetColumn(headerLabel, 2);
    headerLabel.SetBinding(Label.TextProperty, "Header");
    navigationGrid.Children.Add(headerLabel);

    var nextSeparator = new BoxView
    {
      HeightRequest = 45d,
      WidthRequest = 2d,
    };
    Grid.SetColumn(nextSeparator, 3);
    nextSeparator.SetValue(BoxView.ColorProperty, GetStaticResource("ButtonSeparator"));
    navigationGrid.Children.Add(nextSeparator);

    BtnNext = new RadButton
    {
      FontAutoScalingEnabled = false,
      FontFamily = "MelvorixIconFont",
      FontSize = 30d,
      Text = "\uE035",
      StyleId = "BtnNext",
    };
    Grid.SetColumn(BtnNext, 4);
    BtnNext.SetAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("Light-TabBackground"), GetStaticResource("Dark-TabBackground"));
    BtnNext.SetBinding(Button.CommandProperty, "NextButtonCommand");
    BtnNext.SetBinding(Button.TextColorProperty, "BtnNextTextColour");
    navigationGrid.Children.Add(BtnNext);
    pageGrid.Children.Add(navigationGrid);

    var listGrid = new Grid();
    Grid.SetRow(listGrid, 2);

    YourDayCollectionView = new ListView
    {
      HasUnevenRows = true,
      IsPullToRefreshEnabled = true,
      SelectionMode = ListViewSelectionMode.Single,
      StyleId = "YourDayCollectionView",
    };
    YourDayCollectionView.SetAppTheme(VisualElement.BackgroundColorProperty, GetStaticResource("Light-MainBackground"), GetStaticResource("Dark-MainBackground"));
    YourDayCollectionView.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
    YourDayCollectionView.ItemTemplate = (DataTemplate)GetStaticResource("YourDayDataTemplateSelector");
    YourDayCollectionView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "YourDayGroupsList");
    YourDayCollectionView.SetBinding(ListView.RefreshCommandProperty, "RefreshYourDayCommand");
    YourDayCollectionView.SetBinding(ListView.SelectedItemProperty, new Binding("SelectedYourDayItem", BindingMode.TwoWay));

    var selectionChangedBehavior = new EventToCommandBehavior
    {
      EventName = "ItemSelected",
    };
    selectionChangedBehavior.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: YourDayCollectionView));
    selectionChangedBehavior.SetBinding(EventToCommandBehavior.CommandProperty, "SelectionChangedCommand");
    selectionChangedBehavior.EventArgsConverter = (IValueConverter)GetStaticResource("SelectedItemEventArgsConverter");
    YourDayCollectionView.Behaviors.Add(selectionChangedBehavior);

    listGrid.Children.Add(YourDayCollectionView);
    pageGrid.Children.Add(listGrid);

    SetValue(ContentPage.ContentProperty, pageGrid);
  }

  private object GetStaticResource(string key)
  {
    if (Resources.TryGetValue(key, out var value))
    {
      return value;
    }

    if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
    {
      return value;
    }

    // A key missing from both dictionaries stops page construction with this exception.
    throw new KeyNotFoundException($"StaticResource not found for key {key}");
  }
}
