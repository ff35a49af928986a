/*
 * Queues work in two ways: async functions go through single or multiple limit queues with a
 * priority that defaults to 1, and IService instances go to foreground or background, caching or
 * none-caching queues; the queue can be inspected by message type.
 */
using briviNex.Core.Services.Interfaces;
using System;
using System.Threading.Tasks;

namespace briviNex.Core.Interfaces
{
	public interface IConcurrencyQueue
	{
		Task SingleFunctionLimitQueue(Func<Task> function, int priority = 1);
		Task MultipleFunctionLimitQueue(Func<Task> function, int priority = 1);

		void QueueForegroundCachingService(IService service);
		void QueueBackgroundCachingService(IService service);
		void QueueForegroundNoneCachingService(IService service);
		void QueueBackgroundNoneCachingService(IService service);

		IService[] ServiceQueue { get; }
		bool HasQueuedServiceOfType(string messageType);
	}
}
