/*
 * Shows either a public news item or a notice. Each constructor builds the view and then loads its
 * item into the same view model.
 */
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.ViewModels;
using Xamarin.Forms.Xaml;

namespace briviNex.UI.Pages.News
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsDetailPage : BaseViewPage<NewsDetailViewModel>
    {
        public NewsDetailPage(PublicNews news)
        {
            InitializeComponent();

            ViewModel.LoadData(news);
        }

        public NewsDetailPage(Notice notice)
        {
            InitializeComponent();

            ViewModel.LoadData(notice);
        }
    }
}
