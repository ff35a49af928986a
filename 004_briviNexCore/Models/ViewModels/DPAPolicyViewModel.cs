/*
 * Builds an HTML policy page from an embedded template and the DPA manager's data, and passes
 * accept or decline to that manager. LoadData builds the markup, and a DPAChanged message rebuilds
 * it while the page is shown. The subscription lasts from OnAppearing to OnDisappearing, so
 * changes published while the page is hidden are only seen on the next appearance, when LoadData
 * runs again.
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Models.Messages;
using Xamarin.Forms;

namespace briviNex.Core.Models.ViewModels
{
    public class DPAPolicyViewModel : BaseViewModel
    {
        private readonly IDPAManager _dpaManager;

        private string _markup;
        public string Markup
        {
            get => _markup;
            set
            {
                if (SetField(ref _markup, value))
                    RaisePropertyChanged(nameof(Markup));
            }
        }

        public DPAPolicyViewModel()
        {
            _dpaManager = AppContainer.Container.Resolve<IDPAManager>();
        }

        public override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<DPAMessage>(this, "DPAChanged", UpdateData);
            LoadData();
            AnalyticsHelper.LogPageNavigation("DPA Policy Page");
        }

        public override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<DPAMessage>(this, "DPAChanged");
        }

        private void UpdateData(DPAMessage obj)
        {
            BuildMarkupFromTemplate();
        }

        public void LoadData()
        {
            BuildMarkupFromTemplate();
        }

        /// <summary>
        /// Reads the embedded template, awaits the manager's data, then substitutes the title and
        /// policy text. The title marker is matched together with the space after it, so the
        /// template must contain that exact text for the title to be replaced. While the manager
        /// returns null the page shows a loading text, and a later DPAChanged message rebuilds it
        /// with the policy.
        /// </summary>
        private async void BuildMarkupFromTemplate()
        {
            string template = AssetHelper.ReadSharedResourceFile("briviNex.Resources.HtmlTemplates.DPAPolicyTemplate.html");
            var dpa = await _dpaManager.GetData();
            Markup = template
                     .Replace("<!--INSERT[Title]--> ", "DPA Policy")
                     .Replace("<!--INSERT[Policy]-->", dpa == null ? "Loading ..." : dpa.Policy);
        }

        public void AcceptPolicy()
        {
            _dpaManager.PolicyAccepted();
        }

        public void DeclinePolicy()
        {
            _dpaManager.PolicyDeclined();
        }
    }
}
