/*
 * Contract for dispatching a task after a delay with a cancellation token; the generic overload
 * returns the task's typed result.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Threading
{
    public interface IDelayedTaskDispatcher
    {
        Task Dispatch(int delay, CancellationToken cancellationToken, Task task);
        Task<T> Dispatch<T>(int delay, CancellationToken cancellationToken, Task<T> task);
    }
}
