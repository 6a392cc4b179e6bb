using System;
using System.Collections.Concurrent;
using System.Threading;
using Acr.Collections;

namespace Bellalin.Mobile.Application.Support.Queues
{
	/// <summary>
	/// Runs queued actions one at a time on the thread that won the semaphore; other callers only
	/// enqueue and return immediately.
	/// </summary>
	public class SelfExecutingQueue : ISelfExecutingQueue
	{
		readonly BlockingCollection<Action> _queue;
		readonly SemaphoreSlim _semaphore;

		public SelfExecutingQueue()
		{
			_queue = new BlockingCollection<Action>();
			_semaphore = new SemaphoreSlim(1, 1);
		}

		public void Queue(Action action)
		{
			_queue.Add(action);

			// Wait(0) never blocks; only the caller that takes the single slot drains the queue.
			while (!_queue.IsEmpty() && _semaphore.Wait(0))
			{
				this.HandleQueue();
			}
		}

		void HandleQueue()
		{
			try
			{
				while (!_queue.IsEmpty())
				{
					_queue.TryTake(out Action action);
					// An exception thrown here propagates to the caller; the slot is still released
					// below so later actions can run.
					action?.Invoke();
				}
			}
			finally
			{
				_semaphore.Release();
			}
		}
	}
}
