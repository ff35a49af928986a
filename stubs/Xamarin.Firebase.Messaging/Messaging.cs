// Stand-in for Firebase Cloud Messaging on Android (Xamarin.Firebase.Messaging, with the Xamarin.Firebase.Iid
// instance id and the Google Play services task it returns): no message ever arrives by itself; the instance id is
// made once and its token given to whoever asks, as Firebase keeps one for the app on the phone.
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

        readonly InstanceIdResult instanceId = new InstanceIdResult();

        public Android.Gms.Tasks.Task GetInstanceId() => new Android.Gms.Tasks.Task(instanceId);
    }

    /// <summary>The binding's peer of the instance id's result, which the app reads through Java reflection (getToken).</summary>
    public sealed class InstanceIdResult : Java.Lang.Object
    {
        public string Token { get; } = Guid.NewGuid().ToString("N");
    }
}

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        internal Task(Java.Lang.Object result)
        {
            Result = result;
        }

        internal Java.Lang.Object Result { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) => System.Threading.Tasks.Task.FromResult(task.Result).GetAwaiter();
    }
}
