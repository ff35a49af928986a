// Working replacement for Punchclock's OperationQueue: at most N operations run at once, and a waiting operation
// with a higher priority starts before one with a lower priority (first come first served within a priority).
// An operation starts on the thread that queued it (through its synchronisation context), so what it awaits comes
// back to that thread: work queued from the main thread finishes there.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Punchclock
{
    public class OperationQueue
    {
        readonly int maximumConcurrent;
        readonly List<(int Priority, long Order, Func<Task> Operation, TaskCompletionSource<bool> Done, SynchronizationContext Context)> waiting =
            new List<(int, long, Func<Task>, TaskCompletionSource<bool>, SynchronizationContext)>();
        long order;
        int running;

        public OperationQueue(int maximumConcurrent = 4)
        {
            this.maximumConcurrent = maximumConcurrent;
        }

        public Task Enqueue(int priority, Func<Task> asyncOperation)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            lock (waiting)
                waiting.Add((priority, order++, asyncOperation, done, SynchronizationContext.Current));
            StartNext();
            return done.Task;
        }

        void StartNext()
        {
            (int Priority, long Order, Func<Task> Operation, TaskCompletionSource<bool> Done, SynchronizationContext Context) next;
            lock (waiting)
            {
                if (running >= maximumConcurrent || waiting.Count == 0)
                    return;
                next = waiting[0];
                foreach (var item in waiting)
                    if (item.Priority > next.Priority || (item.Priority == next.Priority && item.Order < next.Order))
                        next = item;
                waiting.Remove(next);
                running++;
            }
            async void Run(object state)
            {
                try
                {
                    await next.Operation();
                    next.Done.SetResult(true);
                }
                catch (Exception e)
                {
                    next.Done.SetException(e);
                }
                finally
                {
                    lock (waiting)
                        running--;
                    StartNext();
                }
            }
            if (next.Context != null)
                next.Context.Post(Run, null);
            else
                Task.Run(() => Run(null));
        }
    }
}
