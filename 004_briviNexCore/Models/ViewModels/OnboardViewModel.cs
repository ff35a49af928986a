/*
 * Records a page-navigation analytics event each time the onboarding screen appears.
 */
using briviNex.Core.Helpers;
using briviNex.Core.Models.Entities;
using briviNex.Core.Models.General;

namespace briviNex.Core.Models.ViewModels {
	public class OnboardViewModel : BaseViewModel {
		public override void OnAppearing() {
			AnalyticsHelper.LogPageNavigation("Onboarding Page");
		}
	}
}
