/*
 * Shows one notice by loading it into the view model once the view has been built.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.Noticeboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoticeDetailPage : BaseViewPage<NoticeDetailViewModel>
    {
        public NoticeDetailPage(Notice notice)
        {
            InitializeComponent();

            ViewModel.LoadData(notice);
        }
    }
}
