/*
 * Records the user's answer to a competition prompt in AppSettings: confirming stores whatever the
 * competition manager returns from entering, declining stores false, and both paths mark the popup
 * as already shown.
 */
using System.Threading.Tasks;
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Models.ViewModels
{
    public class CompetitionViewModel : BaseViewModel
    {
        private readonly ICompetitionManager _competitionManager;

        /// <summary>
        /// Reads the manager's flag on every get and raises no change notification of its own.
        /// </summary>
        public bool IsLoading => _competitionManager.IsRefreshing;

        public CompetitionViewModel()
        {
            _competitionManager = AppContainer.Container.Resolve<ICompetitionManager>();

        }

        public async Task ConfirmCompetition()
        {
            AppSettings.EnteredCompetition2020 = await _competitionManager.EnterCompetition();
            AppSettings.ShownCompetitionPopup2020 = true;
        }
        
        public void DenyCompetition()
        {
            AppSettings.EnteredCompetition2020 = false;
            AppSettings.ShownCompetitionPopup2020 = true;
        }

    }
}
