/*
 * Async counterpart that takes an already created Task and returns a Task.
 */
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Queues
{
    public interface ISelfExecutingQueueAsync
    {
        Task Queue(Task action);
    }
}
