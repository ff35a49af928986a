/*
 * Builds the page from its XAML layout, then binds it to the supplied view model.
 */
using briviNex.Maui.ViewModels;
using Telerik.Maui.Controls.ListView;

namespace briviNex.Maui.Views;

public partial class NoticeboardView : BaseView
{
    public NoticeboardView(NoticeboardViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
