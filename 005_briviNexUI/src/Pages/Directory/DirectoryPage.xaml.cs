/*
 * Keeps a segmented control and two views, Faculties and Departments, in step with the view
 * model's selected tab. The segment index is the MainTabs value cast to int. It resyncs when the
 * page appears and on each "State" change, and it listens for those changes only while the page is
 * shown.
 */
using MELVORIX.Segmented.Control;
using briviNex.Core.Enums;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Directory
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectoryPage : BaseViewPage<DirectoryViewModel>
    {
        public DirectoryPage()
        {
            BindingContext = ViewModel = new DirectoryViewModel();
            InitializeComponent();
            // SegmentedControl is created by InitializeComponent, so this must come after that
            // call.
            SegmentedControl.SelectedSegment = (int)ViewModel.State.SelectedSegment;
        }

        protected override void OnAppearing()
        {
            SegmentedControl.SelectedSegment = (int)ViewModel.State.SelectedSegment;
            // This subscription is paired with the removal in OnDisappearing, so repeated
            // appearances never attach the handler twice.
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;

            // Every tab other than Faculties shows Departments.
            OnViewChanged(ViewModel.State.SelectedSegment == MainTabs.Faculties);

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;

            base.OnDisappearing();
        }

        private void OnViewChanged(bool showFaculties)
        {
            Faculties.IsVisible = showFaculties;
            Departments.IsVisible = !showFaculties;
        }

        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsActive") return;

            // Only a "State" change resyncs the page; other property names do nothing.
            if (e.PropertyName == "State")
            {
                SegmentedControl.SelectedSegment = (int)ViewModel.State.SelectedSegment;

                OnViewChanged(ViewModel.State.SelectedSegment == MainTabs.Faculties);

                return;
            }
        }
    }
}
