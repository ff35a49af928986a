/*
 * Starts the app: loads the XAML resources, runs the core setup before building the master page,
 * and passes the start event on to the core.
 */
using briviNex.UI.Pages;

using Xamarin.Forms;

namespace briviNex.UI
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            var appSetup = new Core.AppSetup();
            appSetup.Init();

            MainPage = new MasterPage();
        }


        protected override void OnStart()
        {
            Core.CoreApp.OnStart();
        }
    }
}
