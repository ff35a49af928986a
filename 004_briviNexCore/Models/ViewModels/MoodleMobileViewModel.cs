/*
 * Resolves a manager from the shared app container at construction and exposes a single call that
 * forwards to that manager's app-download navigation.
 */
using Autofac;
using Xamarin.Forms;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Models.ViewModels
{
    public class MoodleMobileViewModel : BaseViewModel
    {
        private readonly IMoodleManager _moodleManager;

        public MoodleMobileViewModel()
        {
            _moodleManager = AppContainer.Container.Resolve<IMoodleManager>();
        }

        public void NavigateToAppDownload() => _moodleManager.GoToAppDownload();
    }
}
