/*
 * Runs background work only while a user is logged in. It first makes sure the Autofac container
 * exists, building it through AppSetup when it is null. It then asks the session manager to submit
 * attendances and the file download manager to delete old files for "Moodle".
 */
using Autofac;
using briviNex.Core.Helpers;
using briviNex.Core.Interfaces;
using briviNex.Core.Services.Interfaces;
using Xamarin.Forms;
using briviNex.Core.Constants;
using briviNex.Core.Models.General;
using briviNex.Core.Helpers.BLE;
using briviNex.Core.Models.Entities.SAM;
using briviNex.Core.Models;
using Newtonsoft.Json;

namespace briviNex.Core.Management
{
    public class BackgroundFetchManager : IBackgroundFetchManager
    {
        private readonly ISAMSessionManager _samSessionManager;
        private readonly IFileDownloadManager _fileDownloadManager;

        public BackgroundFetchManager(
            ISAMSessionManager samSessionManager,
            IFileDownloadManager fileDownloadManager)
        {
            _samSessionManager = samSessionManager;
            _fileDownloadManager = fileDownloadManager;
        }

        public void RunBackgroundTasks()
        {
            if (AppSettings.IsLoggedIn)
            {
                // Managers in this namespace resolve services through AppContainer.Container, so a
                // null container is built before any work starts.
                if (AppContainer.Container == null)
                {
                    var appSetup = new AppSetup();
                    AppContainer.Container = appSetup.InitIocContainer();
                }

                _samSessionManager.SubmitAttendances();

                _fileDownloadManager.DeleteOldFiles("Moodle");
            }
        }
    }
}
