// Stand-in for Xamarin.Forms' MessagingCenter: a working publish/subscribe hub. Subscribers are held weakly,
// as in Xamarin.Forms, so a subscriber that is collected stops receiving messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Xamarin.Forms
{
    public static class MessagingCenter
    {
        class Subscription
        {
            public WeakReference Subscriber;
            public Func<object, bool> SourceFilter;
            public MethodInfo Method;
            public WeakReference Target;
            public Delegate Strong;

            public bool Invoke(object sender, object args, bool hasArgs)
            {
                if (!Subscriber.IsAlive)
                    return false;
                if (SourceFilter != null && !SourceFilter(sender))
                    return true;
                var parameters = hasArgs ? new[] { sender, args } : new[] { sender };
                if (Strong != null)
                    Strong.DynamicInvoke(parameters);
                else
                {
                    var target = Target?.Target;
                    if (Target != null && target == null)
                        return false;
                    try
                    {
                        Method.Invoke(target, parameters);
                    }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
                return true;
            }
        }

        static readonly Dictionary<(string, Type, Type), List<Subscription>> subscriptions = new Dictionary<(string, Type, Type), List<Subscription>>();

        public static void Send<TSender>(TSender sender, string message) where TSender : class
            => InnerSend(message, typeof(TSender), null, sender, null, false);

        public static void Send<TSender, TArgs>(TSender sender, string message, TArgs args) where TSender : class
            => InnerSend(message, typeof(TSender), typeof(TArgs), sender, args, true);

        public static void Subscribe<TSender>(object subscriber, string message, Action<TSender> callback, TSender source = null) where TSender : class
            => InnerSubscribe(subscriber, message, typeof(TSender), null, callback, source);

        public static void Subscribe<TSender, TArgs>(object subscriber, string message, Action<TSender, TArgs> callback, TSender source = null) where TSender : class
            => InnerSubscribe(subscriber, message, typeof(TSender), typeof(TArgs), callback, source);

        public static void Unsubscribe<TSender>(object subscriber, string message) where TSender : class
            => InnerUnsubscribe(message, typeof(TSender), null, subscriber);

        public static void Unsubscribe<TSender, TArgs>(object subscriber, string message) where TSender : class
            => InnerUnsubscribe(message, typeof(TSender), typeof(TArgs), subscriber);

        static void InnerSubscribe(object subscriber, string message, Type senderType, Type argType, Delegate callback, object source)
        {
            if (subscriber == null)
                throw new ArgumentNullException(nameof(subscriber));
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            var subscription = new Subscription
            {
                Subscriber = new WeakReference(subscriber),
                SourceFilter = source == null ? null : s => ReferenceEquals(s, source),
            };
            // A callback on the subscriber itself is held weakly with it; any other is held strongly, as Xamarin.Forms does.
            if (callback.Target == subscriber)
            {
                subscription.Method = callback.GetMethodInfo();
                subscription.Target = new WeakReference(callback.Target);
            }
            else
                subscription.Strong = callback;
            lock (subscriptions)
            {
                var key = (message, senderType, argType);
                if (!subscriptions.TryGetValue(key, out var list))
                    subscriptions[key] = list = new List<Subscription>();
                list.Add(subscription);
            }
        }

        static void InnerSend(string message, Type senderType, Type argType, object sender, object args, bool hasArgs)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));
            List<Subscription> list;
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue((message, senderType, argType), out var current))
                    return;
                list = current.ToList();
            }
            // Every subscription in the snapshot is called, even one that an earlier callback in
            // this same Send has just unsubscribed; Xamarin.Forms checks the live list before each
            // call and skips such a subscription.
            foreach (var subscription in list)
            {
                if (!subscription.Invoke(sender, args, hasArgs))
                    lock (subscriptions)
                        subscriptions[(message, senderType, argType)].Remove(subscription);
            }
        }

        static void InnerUnsubscribe(string message, Type senderType, Type argType, object subscriber)
        {
            lock (subscriptions)
            {
                if (subscriptions.TryGetValue((message, senderType, argType), out var list))
                    list.RemoveAll(s => !s.Subscriber.IsAlive || s.Subscriber.Target == subscriber);
            }
        }
    }
}
