/*
 * Page that receives its view model by constructor and binds to it.
 */
using briviNex.Maui.ViewModels;

namespace briviNex.Maui.Views;

public partial class StudentProfileView : BaseView
{
    public StudentProfileView(StudentProfileViewModel viewModel)
    {
        // Assigned before InitializeComponent, so XAML bindings resolve against it immediately.
        BindingContext = viewModel;
        InitializeComponent();
    }

}
