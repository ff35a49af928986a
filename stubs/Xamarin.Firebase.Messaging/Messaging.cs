// Stand-in for Firebase Cloud Messaging on Android (Xamarin.Firebase.Messaging, with the Xamarin.Firebase.Iid
// instance id and the Google Play services task it returns): no message ever arrives, and asking for the instance
// id fails, as it does on a phone without Google Play services.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.OS;

namespace Firebase.Messaging
{
    public sealed class RemoteMessage : Java.Lang.Object
    {
        public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();
    }

    public class FirebaseMessagingService : Service
    {
        public sealed override IBinder OnBind(Intent intent) => null;

        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public virtual void OnNewToken(string token)
        {
        }
    }
}

namespace Firebase.Iid
{
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public Android.Gms.Tasks.Task GetInstanceId() => new Android.Gms.Tasks.Task(new InvalidOperationException("Google Play services are not available."));
    }
}

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        internal Task(System.Exception failure)
        {
            Failure = failure;
        }

        internal System.Exception Failure { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) => System.Threading.Tasks.Task.FromException<Java.Lang.Object>(task.Failure).GetAwaiter();
    }
}
