/*
 * Runs the app's background fetch work when Android's job scheduler fires this job. If the process
 * started without an Autofac container, it builds one first, then resolves the fetch manager from
 * a lifetime scope.
 */
using System.Threading.Tasks;
using Android.App;
using Android.App.Job;
using Autofac;
using briviNex.Core;
using briviNex.Core.Interfaces;
using AApp = Android.App;

namespace briviNex.Droid
{
    [Service(Name = "com.melvorix.brivinex.activities.BackgroundService",
            Exported = true,
             Permission = "android.permission.BIND_JOB_SERVICE")]
    public class BackgroundService : JobService
    {
        public override bool OnStartJob(JobParameters jobParams)
        {
            // Work moves to a thread pool task. Returning true tells Android the job is still
            // running, so JobFinished must be called when the work ends.
            Task.Run(() =>
            {
                if (AppContainer.Container == null)
                {
                    var setup = new AppSetup();
                    AppContainer.Container = setup.InitIocContainer();
                }

                using (var scope = AppContainer.Container.BeginLifetimeScope())
                {
                    var backgroundManager = scope.Resolve<IBackgroundFetchManager>();
                    // Waiting here keeps the lifetime scope open until RunBackgroundTasks returns,
                    // so the resolved manager's dependencies are not disposed mid-run.
                    Task.Run(() =>
                    {
                        backgroundManager.RunBackgroundTasks();
                        JobFinished(jobParams, true);
                    }).Wait();
                }
            });
            return true;
        }

        public override bool OnStopJob(JobParameters jobParams)
        {
            return true;
        }
    }
}
