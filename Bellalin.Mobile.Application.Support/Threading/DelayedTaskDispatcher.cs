/*
 * Waits a given number of milliseconds, then awaits a task supplied by the caller and, in the
 * generic form, returns its result.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Application.Support.Threading
{
    [ExcludeFromCodeCoverage]
    public class DelayedTaskDispatcher : IDelayedTaskDispatcher
    {
        public async Task Dispatch(int delay, CancellationToken cancellationToken, Task task)
        {
            Throw.IfNull(task, nameof(task));
            // The task already exists, so the delay postpones only awaiting it. Cancelling the
            // token during the delay throws TaskCanceledException, and the task is never awaited.
            await Task.Delay(delay, cancellationToken);
            await task;
        }

        public async Task<T> Dispatch<T>(int delay, CancellationToken cancellationToken, Task<T> task)
        {
            Throw.IfNull(task, nameof(task));
            await Task.Delay(delay, cancellationToken);
            return await task;
        }
    }
}
