/*
 * View whose XAML binds to the view model passed into its constructor.
 */
using briviNex.Maui.ViewModels;

namespace briviNex.Maui.Views;

public partial class LoginHelpDebtContactView : BaseView
{
    public LoginHelpDebtContactView(LoginHelpDebtContactViewModel viewModel)
    {
        // Assigned before InitializeComponent so XAML bindings resolve against this context when
        // they load.
        BindingContext = viewModel;
        InitializeComponent();
    }
}
