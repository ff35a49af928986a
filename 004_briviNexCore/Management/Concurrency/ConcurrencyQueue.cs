using System;
using System.Collections.Generic;
using briviNex.Core.Services.Interfaces;
using System.Linq;
using briviNex.Core.Interfaces;
using Punchclock;
using System.Threading.Tasks;

namespace briviNex.Core.Management.Concurrency
{
    /// <summary>
    /// A concurrency management queue for the application. This queue is for services
    /// that are to be completed in the background or foreground.
    /// </summary>
    public class ConcurrencyQueue : IConcurrencyQueue
    {
        /// <summary>
        /// Caching services run one at a time in this queue. Non-caching services run up to two at
        /// a time in the second queue.
        /// </summary>
        private OperationQueue _singleLimitQueue;
        private OperationQueue _multipleLimitQueue;
        /// <summary>
        /// Holds every service that is waiting or still running. An entry leaves only after its Run
        /// ends, so HasQueuedServiceOfType also sees running services.
        /// </summary>
        private List<IService> _queue = new List<IService>();

        public ConcurrencyQueue()
        {
            _singleLimitQueue = new OperationQueue(1);
            _multipleLimitQueue = new OperationQueue(2);
        }

        /// <summary>
        /// Queues the function to a limiter queue, only allowing a single function to execute at a time.
        /// </summary>
        /// <param name="function">The function to be wrapped and queued.</param>
        /// <param name="priority">The priority of the function to be executed. A higher priority will execute first.</param>
        public Task SingleFunctionLimitQueue(Func<Task> function, int priority = 1)
        {
            // Higher priority runs first among waiting items. Foreground callers pass 2 and
            // background callers pass 1.
            return _singleLimitQueue.Enqueue(priority, function);
        }

        /// <summary>
        /// Queues the function to a limiter queue, only allowing two function to execute at a time.
        /// </summary>
        /// <param name="function">The function to be wrapped and queued.</param>
        /// <param name="priority">The priority of the function to be executed. A higher priority will execute first.</param>
        public Task MultipleFunctionLimitQueue(Func<Task> function, int priority = 1)
        {
            return _multipleLimitQueue.Enqueue(priority, function);
        }

        /// <summary>
        /// Queues the service <see cref="IService"/> to the queue asynchronously with high priority.
        /// This means that this function will run soon as possible.
        /// 
        /// This function is used when the service requires a response on the frontend.
        /// </summary>
        /// <example>
        /// Downloading a file will require constant feedback.
        /// </example>
        public void QueueForegroundCachingService(IService service) => QueueCachingService(service, 2);

        /// <summary>
        /// Queues the service <see cref="IService"/> to the queue asynchronously with low priority.
        /// This means that this page should not execute immediately. It will run when there are no
        /// other jobs in the queue with higher priority.
        /// 
        /// This function is used when the service requires a response on the frontend.
        /// </summary>
        /// <example>
        /// Perhaps notifying the backend when an ad was displayed or is unrelated to tasks that need
        /// immediate response are passed on this function.
        /// </example>
        public void QueueBackgroundCachingService(IService service) => QueueCachingService(service, 1);

        protected void QueueCachingService(IService service, int priority)
        {
            // Caching and non-caching services share this list, so an instance can wait in only
            // one of the two limiters. A duplicate is dropped silently, and the caller gets no
            // signal.
            lock (_queue)
            {
                // We want to make sure that the service is not casing spam.
                // We want to ensure that there is only one instance of the service
                // within the applications/users service queue.
                if (_queue.Contains(service))
                {
                    return;
                }

                _queue.Add(service);
            }

            // The returned task is not awaited, so this method returns as soon as the work is
            // queued. Caching services then run one at a time, in priority order.
            SingleFunctionLimitQueue(async () =>
            {
                try
                {
                    await service.Run();
                }
                finally
                {
                    // Removal happens in the finally block and before Complete. A service
                    // therefore leaves the list even when Run throws, and Complete can queue the
                    // same instance again.
                    lock (_queue)
                    {
                        _queue.Remove(service);
                    }

                    service.Complete();
                }
            }, priority);
        }

        /// <summary>
        /// Queues the service <see cref="IService"/> to the queue asynchronously with high priority.
        /// This means that this function will run soon as possible.
        /// 
        /// This function is used when the service does not require a response on the frontend.
        /// </summary>
        /// <example>
        /// Perhaps pinging to notify the backend when an ad was loaded or is unrelated to tasks that need
        /// immediate response are passed on this function.
        /// </example>
        public void QueueForegroundNoneCachingService(IService service) => QueueNoneCachingService(service, 2);

        /// <summary>
        /// Queues the service <see cref="IService"/> to the queue asynchronously with low priority.
        /// This means that this page should not execute immediately. It will run when there are no
        /// other jobs in the queue with higher priority.
        /// 
        /// This function is used when the service does not require a response on the frontend.
        /// </summary>
        /// <example>
        /// Perhaps pinging to notify the backend when an ad was loaded or is unrelated to tasks that need
        /// immediate response are passed on this function.
        /// </example>
        public void QueueBackgroundNoneCachingService(IService service) => QueueNoneCachingService(service, 1);

        /// <summary>
        /// Same dedupe and cleanup rules as QueueCachingService, but it uses the limiter that
        /// allows two services at once.
        /// </summary>
        protected void QueueNoneCachingService(IService service, int priority)
        {
            lock (_queue)
            {
                // We want to make sure that the service is not casing spam.
                // We want to ensure that there is only one instance of the service
                // within the applications/users service queue.
                if (_queue.Contains(service))
                {
                    return;
                }

                _queue.Add(service);
            }

            MultipleFunctionLimitQueue(async () =>
            {
                try
                {
                    await service.Run();
                }
                finally
                {
                    lock (_queue)
                    {
                        _queue.Remove(service);
                    }

                    service.Complete();
                }
            }, priority);
        }

        /// <summary>
        /// Gets the current state of the <see cref="ConcurrencyQueue"/>.
        /// </summary>
        public IService[] ServiceQueue { get { return _queue.ToArray(); } }

        /// <summary>
        /// Looks for any service that is of a certain type. This prevents the application from
        /// running overlapping services.
        /// </summary>
        /// <param name="messageType">The message type of the service we are searching for.</param>
        /// <returns>
        /// True if it is in the queue, false if not.
        /// </returns>
        public bool HasQueuedServiceOfType(string messageType) => ServiceQueue.Any(x => x != null && x.MessageType == messageType);
    }
}
