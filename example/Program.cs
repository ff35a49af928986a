// The host's part of starting briviNex, as Android does when the user opens the app: it creates MainActivity, runs
// its lifecycle, and hands the phone's screen to standard input and output until the input ends or says quit.
using System;
using Android.App;
using briviNex.Droid;

namespace briviNex.Example
{
    public static class Program
    {
        public static void Main()
        {
            var activity = new MainActivity();
            var android = new Instrumentation();
            android.CallActivityOnCreate(activity, null);
            android.CallActivityOnStart(activity);
            android.CallActivityOnResume(activity);

            activity.Screen.Run(Console.In);

            android.CallActivityOnPause(activity);
            android.CallActivityOnStop(activity);
            activity.Screen.Dispose();
        }
    }
}
