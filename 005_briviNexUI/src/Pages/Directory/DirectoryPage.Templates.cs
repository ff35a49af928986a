/*
 * Drives the directory landing page. It loads the view model's data, starts searches, and pushes
 * detail pages when list items are tapped. Department and computing items open a department page,
 * and president's club items open a profile page. Two static factories build list cells in code:
 * one is a department row with a narrow blue accent bar beside a name label, and the other is a
 * two-row cell with a bold title above a value. Each factory returns a DataTemplate whose lambda
 * runs once per cell, so every cell gets its own controls and bindings.
 */
using System;
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using briviNex.UI.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Directory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectoryPage : BaseViewPage<DirectoryViewModel>
    {
        public DirectoryPage()
        {
            InitializeComponent();

            // The status label's colour is set here in code to red, after the XAML has been built.
            Status.TextColor = Color.FromHex("#FF0000");

            // A view model is created only when none is present yet, so the LoadData call below
            // always has a target.
            if (ViewModel == null)
            {
                ViewModel = new DirectoryViewModel();
            }
            ViewModel.LoadData();
        }

        private async void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            // The search uses whatever query state the view model already holds; the event
            // arguments are not read.
            ViewModel.StartSearch();
        }

        private void DepartmentsList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A tapped item that is not a DepartmentDetails is ignored, and no page is pushed.
            if (e.Item is DepartmentDetails department)
                Navigation.PushAsync(new DepartmentPage(department));
        }

        private void PresidentsClub_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Only UserProfile items open a profile page; that page's constructor loads the
            // profile into its own view model.
            if (e.Item is UserProfile profile)
                Navigation.PushAsync(new DirectoryProfilePage(profile));
        }

        private void Computing_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is DepartmentDetails department)
                Navigation.PushAsync(new DepartmentPage(department));
        }

        private static DataTemplate CreateDepartmentTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(0),
                    Padding = new Thickness(0),
                    BackgroundColor = Color.FromHex("#F7F7F7"),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Column 0 is a fixed 5 units wide, which matches the accent bar's WidthRequest,
                // and column 1 takes the remaining width.
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var accent = new BoxView
                {
                    WidthRequest = 5,
                    BackgroundColor = Color.FromHex("#289DF5")
                };
                Grid.SetColumn(accent, 0);
                grid.Children.Add(accent);

                var title = new Label
                {
                    FontSize = 16,
                    TextColor = Color.Black,
                    Margin = new Thickness(10, 0),
                    VerticalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    AutomationId = "t-departments-title",
                    LineBreakMode = Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS
                        ? LineBreakMode.TailTruncation
                        : LineBreakMode.NoWrap
                };
                Grid.SetColumn(title, 1);
                // The binding resolves "Name" on each item's binding context, so the list's items
                // need a Name property.
                title.SetBinding(Label.TextProperty, "Name");
                grid.Children.Add(title);

                // The grid is wrapped in a ViewCell so the template can be used as a ListView item
                // template.
                return new ViewCell { View = grid };
            });
        }

        private static DataTemplate CreateDetailTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(20, 0),
                    Padding = new Thickness(0, 5),
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                // Two equal star rows split the cell height evenly between the title and the
                // value.
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

                var title = new Label
                {
                    TextColor = Color.FromHex("#444444"),
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    Margin = new Thickness(0),
                    AutomationId = "t-{Binding Title}",
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.NoWrap
                };
                Grid.SetRow(title, 0);
                title.SetBinding(Label.TextProperty, "Title");
                grid.Children.Add(title);

                var value = new Label
                {
                    FontSize = 14,
                    Margin = new Thickness(0, -5, 0, 0),
                    AutomationId = "t-{Binding DisplayValue}-value",
                    VerticalTextAlignment = TextAlignment.Center,
                    LineBreakMode = LineBreakMode.NoWrap
                };
                Grid.SetRow(value, 1);
                // The value shows "DisplayValue" from the item, while the label above shows
                // "Title".
                value.SetBinding(Label.TextProperty, "DisplayValue");
                grid.Children.Add(value);

                return new ViewCell { View = grid };
            });
        }
    }
}
