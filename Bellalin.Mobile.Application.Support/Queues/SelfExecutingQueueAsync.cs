/*
 * Awaits queued tasks one at a time in arrival order. The single-slot semaphore is taken with a
 * zero timeout, so whichever Queue call wins it drains the whole queue, including tasks added by
 * other callers meanwhile. The other calls return at once after enqueueing.
 */
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Acr.Collections;

namespace Bellalin.Mobile.Application.Support.Queues
{
	public class SelfExecutingQueueAsync : ISelfExecutingQueueAsync
	{
		readonly BlockingCollection<Task> _queue;
		readonly SemaphoreSlim _semaphore;

		public SelfExecutingQueueAsync()
		{
			_queue = new BlockingCollection<Task>();
			_semaphore = new SemaphoreSlim(1, 1);
		}

		public async Task Queue(Task action)
		{
			_queue.Add(action);
			// After the draining call releases the slot, the loop checks again, so a task added
			// just before the release is still awaited.
			while (!_queue.IsEmpty() && _semaphore.Wait(0))
			{
				await this.HandleQueue();
			}
		}

		async Task HandleQueue()
		{
			try
			{
				while (!_queue.IsEmpty())
				{
					_queue.TryTake(out Task action);
					if (action != null)
					{
						// A faulted task rethrows here; the semaphore is still released below.
						await action;
					}

					action = null;
				}
			}
			finally
			{
				_semaphore.Release();
			}
		}
	}
}
