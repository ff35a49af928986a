using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MELVORIX.Segmented.Control;
using briviNex.Core.Models.ViewModels;
using briviNex.Core.Models;
using briviNex.UI.Services;

namespace briviNex.UI.Pages.Directory
{
#if false // DirectoryPage.xaml.cs beside this file holds the attribute, the constructor and the handlers that are built
    [XamlCompilation(XamlCompilationOptions.Compile)]
#endif
    public partial class DirectoryPage : BaseViewPage<DirectoryViewModel>
    {
#if false // the constructor, OnAppearing and handlers of a select-mode DirectoryViewModel (RequestMergeContact, ContactSelectionMode, SelectMode) that no file holds
        public DirectoryPage()
        {
            InitializeComponent();
            ViewModel.RequestMergeContact += ViewModel_RequestMergeContact;
            ViewModel.ContactSelectionMode += ViewModel_ContactSelectionMode;

            SegmentedControl.SegmentTintColor = Color.Gray;
            SegmentedControl.SelectedSegmentTintColor = Color.White;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            SegmentedControl.SelectedSegmentTintColor = ViewModel.SelectMode ? Color.Red :Color.FromHex("1166e8");

            if (Device.RuntimePlatform == Device.iOS)
            {
                Shell.SetTabBarIsVisible(this, ViewModel.SelectMode == false);
            }
        }

        #region Events

        private void MyContactsListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is null)
                return;

            ((ListView)sender).SelectedItem = null;
        }

        public void Faculties_Tapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is null)
                return;
            ((ListView)sender).SelectedItem = null;
        }

        public void Departments_Tapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is null)
                return;
            ((ListView)sender).SelectedItem = null;
        }

        public async void SearchDirectory_Button_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ContactSearchPage());
        }
        #endregion
#endif

        #region Layout

        private void InitializeComponent()
        {
            const string iconFontFamily = "melvorix_icon_font";

            double PlatformSize()
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                    case Device.iOS:
                        return 30;
                    case Device.UWP:
                        return 100;
                    default:
                        return default(double);
                }
            }

            Color PlatformColor()
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                    case Device.iOS:
                        return Color.FromHex("#ccc");
                    case Device.UWP:
                        return Color.FromHex("#000");
                    default:
                        return default(Color);
                }
            }

            Label ListFooter()
            {
                return new Label
                {
                    TextColor = Color.White,
                    Text = ".",
                    Margin = new Thickness(0),
                    HeightRequest = 80,
                    LineBreakMode = LineBreakMode.NoWrap
                };
            }

            Grid EmptyState(int row, string isVisiblePath, string message)
            {
                var grid = new Grid
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Star }
                    }
                };
                Grid.SetRow(grid, row);
                grid.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);

                grid.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 18,
                    VerticalTextAlignment = TextAlignment.End,
                    AutomationId = "t-noitemsmsg",
                    Text = "No items to display"
                }, 0, 0);

                grid.Children.Add(new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 10,
                    VerticalTextAlignment = TextAlignment.Start,
                    Text = message
                }, 0, 1);

                return grid;
            }

            BoxView LoadingOverlay(string isLoadingPath)
            {
                var overlay = new BoxView
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.White,
                    Opacity = 0.75
                };
                Grid.SetRow(overlay, 0);
                overlay.SetBinding(VisualElement.IsVisibleProperty, isLoadingPath);
                return overlay;
            }

            ActivityIndicator LoadingIndicator(string isLoadingPath)
            {
                var indicator = new ActivityIndicator
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = PlatformSize(),
                    HeightRequest = PlatformSize(),
                    Color = PlatformColor()
                };
                Grid.SetRow(indicator, 0);
                indicator.SetBinding(ActivityIndicator.IsRunningProperty, isLoadingPath);
                indicator.SetBinding(VisualElement.IsVisibleProperty, isLoadingPath);
                return indicator;
            }

            ListView GroupedList(string itemsPath, string isVisiblePath, EventHandler<ItemTappedEventArgs> itemTapped, DataTemplate groupHeaderTemplate, DataTemplate itemTemplate)
            {
                var list = new ListView
                {
                    HasUnevenRows = true,
                    IsGroupingEnabled = true,
                    GroupDisplayBinding = new Binding("Name"),
                    SeparatorColor = Color.Transparent,
                    SeparatorVisibility = SeparatorVisibility.None,
                    Footer = ListFooter(),
                    GroupHeaderTemplate = groupHeaderTemplate,
                    ItemTemplate = itemTemplate
                };
                Grid.SetRow(list, 0);
                list.SetBinding(ListView.ItemsSourceProperty, itemsPath);
                list.SetBinding(VisualElement.IsVisibleProperty, isVisiblePath);
                list.ItemTapped += itemTapped;
                return list;
            }

            Title = "Directory";
            BackgroundColor = Color.White;

            // Segment selector
            SegmentedControl = new SegmentedControl
            {
                Margin = new Thickness(8)
            };
            SegmentedControl.SetBinding(SegmentedControl.SelectedSegmentProperty, "SegmentedIndex", BindingMode.TwoWay);
            SegmentedControl.SetBinding(SegmentedControl.SegmentSelectedCommandProperty, "DirectoryMenu_Clicked");
            SegmentedControl.SetBinding(SegmentedControl.ItemsSourceProperty, "SegmentSource");
            SegmentedControl.SetValue(SegmentedControl.TintColorProperty, Color.Gray);
            SegmentedControl.SetValue(SegmentedControl.SelectedTextColorProperty, Color.White);
            SegmentedControl.SetValue(SegmentedControl.FontSizeProperty, 12d);

            // My contacts
            var emergencyContact = new Grid
            {
                Padding = new Thickness(8, 8, 8, 6),
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = Color.FromHex("#F2F2F2"),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            var emergencyContactTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            emergencyContactTap.SetBinding(TapGestureRecognizer.CommandProperty, "EmergencyContact_Clicked");
            emergencyContact.GestureRecognizers.Add(emergencyContactTap);

            ItemIcon = new IconFont
            {
                Margin = new Thickness(0, 0, 10, 0),
                Text = "\uE024",
                TextColor = Color.FromHex("#CC0000"),
                FontSize = 38,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontFamily = iconFontFamily,
                LineBreakMode = LineBreakMode.NoWrap
            };
            emergencyContact.Children.Add(ItemIcon, 0, 0);

            var emergencyDetails = new StackLayout
            {
                Spacing = 0,
                Margin = new Thickness(0)
            };
            emergencyDetails.Children.Add(new Label
            {
                Text = "Emergency Contact",
                TextColor = Color.FromHex("#444444"),
                AutomationId = "t-emergencyContact",
                LineBreakMode = LineBreakMode.NoWrap
            });

            var emergencyPhone = new StackLayout { Orientation = StackOrientation.Horizontal };
            emergencyPhone.Children.Add(new IconFont
            {
                Text = "\uE008",
                FontFamily = iconFontFamily,
                TextColor = Color.FromHex("#999999"),
                FontSize = 13,
                LineBreakMode = LineBreakMode.NoWrap
            });
            emergencyPhone.Children.Add(new Label
            {
                Text = "0100 555 0199",
                TextColor = Color.FromHex("#999999"),
                FontSize = 13,
                AutomationId = "t-phone",
                LineBreakMode = LineBreakMode.NoWrap
            });
            emergencyDetails.Children.Add(emergencyPhone);
            emergencyContact.Children.Add(emergencyDetails, 1, 0);

            var myContactsList = new ListView
            {
                HasUnevenRows = true,
                AutomationId = "t-MyContactsList",
                Margin = new Thickness(0),
                Footer = ListFooter(),
                ItemTemplate = new DataTemplate(new MyContactsItemTemplate { root = this }.LoadDataTemplate)
            };
            Grid.SetRow(myContactsList, 1);
            myContactsList.SetBinding(ListView.ItemsSourceProperty, "PersonalContacts");
            myContactsList.SetBinding(VisualElement.IsVisibleProperty, "MyContactsListVisible");
            myContactsList.ItemTapped += MyContactsListView_ItemTapped;

            var myContactsGrid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            myContactsGrid.Children.Add(emergencyContact);
            myContactsGrid.Children.Add(myContactsList);
            myContactsGrid.Children.Add(EmptyState(1, "EmptyListVisible", "Search the directory find people you know and tap the \"+\" icon to add to my contacts"));
            myContactsGrid.Children.Add(LoadingOverlay("IsLoadingDepts"));
            myContactsGrid.Children.Add(LoadingIndicator("IsLoadingDepts"));

            MyContacts = new ContentView
            {
                AutomationId = "t-MyContacts",
                Content = myContactsGrid
            };
            Grid.SetColumn(MyContacts, 0);
            MyContacts.SetBinding(VisualElement.IsVisibleProperty, "PersonalContactsVisible");

            // Faculties
            var facultiesGrid = new Grid();
            facultiesGrid.Children.Add(GroupedList("GroupedFacultyContacts", "FacultyListVisible", Faculties_Tapped,
                new DataTemplate(new FacultyGroupHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new FacultyItemTemplate { root = this }.LoadDataTemplate)));
            facultiesGrid.Children.Add(EmptyState(0, "EmptyFacultyVisible", "There was a problem with retrieving data. Please check back later"));
            facultiesGrid.Children.Add(LoadingOverlay("IsLoadingFaculty"));
            facultiesGrid.Children.Add(LoadingIndicator("IsLoadingFaculty"));

            Faculties = new ContentView
            {
                AutomationId = "t-faculty",
                Content = facultiesGrid
            };
            Grid.SetColumn(Faculties, 0);
            Faculties.SetBinding(VisualElement.IsVisibleProperty, "FacultySegmentVisible");

            // Departments
            var departmentsGrid = new Grid();
            departmentsGrid.Children.Add(GroupedList("GroupedGeneralContacts", "GeneralVisible", Departments_Tapped,
                new DataTemplate(new DepartmentGroupHeaderTemplate { root = this }.LoadDataTemplate),
                new DataTemplate(new DepartmentItemTemplate { root = this }.LoadDataTemplate)));
            departmentsGrid.Children.Add(EmptyState(0, "EmptyGeneralVisible", "There was a problem with retrieving data. Please check back later"));
            departmentsGrid.Children.Add(LoadingOverlay("IsLoadingDepts"));
            departmentsGrid.Children.Add(LoadingIndicator("IsLoadingDepts"));

            Departments = new ContentView
            {
                AutomationId = "t-Department",
                Content = departmentsGrid
            };
            Grid.SetColumn(Departments, 0);
            Departments.SetBinding(VisualElement.IsVisibleProperty, "DeptSegmentVisible");

            var directoryContent = new Grid();
            Grid.SetRow(directoryContent, 1);
            directoryContent.SetBinding(VisualElement.IsVisibleProperty, "HasData");
            directoryContent.Children.Add(MyContacts);
            directoryContent.Children.Add(Faculties);
            directoryContent.Children.Add(Departments);

            // Error state
            var errorGrid = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            Grid.SetRow(errorGrid, 1);
            Grid.SetColumn(errorGrid, 0);
            errorGrid.SetBinding(VisualElement.IsVisibleProperty, "HasError");

            var errorMessage = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                VerticalTextAlignment = TextAlignment.End,
                AutomationId = "t-noitemsmsg"
            };
            errorMessage.SetBinding(Label.TextProperty, "ErrorMessage");
            errorGrid.Children.Add(errorMessage, 0, 0);

            var errorSubMessage = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 12,
                VerticalTextAlignment = TextAlignment.Start
            };
            errorSubMessage.SetBinding(Label.TextProperty, "ErrorSubMessage");
            errorGrid.Children.Add(errorSubMessage, 0, 1);

            var mainGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };
            Grid.SetRow(mainGrid, 0);
            Grid.SetColumn(mainGrid, 0);
            Grid.SetRow(SegmentedControl, 0);
            mainGrid.Children.Add(SegmentedControl);
            mainGrid.Children.Add(directoryContent);
            mainGrid.Children.Add(errorGrid);

            // Search button
            var fabGrid = new Grid
            {
                RowSpacing = 0,
                RowDefinitions =
                {
                    new RowDefinition { Height = 70 }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = 90 },
                    new ColumnDefinition { Width = 70 }
                }
            };

            FabContactSearch = new FloatingActionButton
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0),
                AutomationId = "t-search-contact"
            };
            FabContactSearch.SetBinding(VisualElement.IsVisibleProperty, "IsLoggedIn");
            FabContactSearch.SetValue(FloatingActionButton.ButtonColorProperty, Color.FromHex("#2196F3"));
            FabContactSearch.Clicked += SearchDirectory_Button_Clicked;
            fabGrid.Children.Add(FabContactSearch, 1, 0);

            FabContactSearchIcon = new IconFont
            {
                TextColor = Color.White,
                Text = "\uE010",
                FontSize = 20,
                FontFamily = iconFontFamily,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                AutomationId = "t-search-contact-icon"
            };
            FabContactSearchIcon.SetBinding(VisualElement.IsVisibleProperty, "IsLoggedIn");
            var searchIconTap = new TapGestureRecognizer();
            searchIconTap.Tapped += SearchDirectory_Button_Clicked;
            FabContactSearchIcon.GestureRecognizers.Add(searchIconTap);
            fabGrid.Children.Add(FabContactSearchIcon, 1, 0);

            var fabContainer = new StackLayout
            {
                Margin = new Thickness(0, 0, 10, 10),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                Spacing = 0
            };
            Grid.SetRow(fabContainer, 0);
            Grid.SetColumn(fabContainer, 0);
            fabContainer.SetBinding(VisualElement.IsVisibleProperty, "HasData");
            fabContainer.Children.Add(fabGrid);

            var rootGrid = new Grid();
            rootGrid.Children.Add(mainGrid);
            rootGrid.Children.Add(fabContainer);

            Content = rootGrid;
        }

        #endregion

    }
}
