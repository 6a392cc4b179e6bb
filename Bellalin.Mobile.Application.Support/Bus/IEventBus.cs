using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Bus
{
    /// <summary>
    /// The subscribing side of the bus. A handler connected for T receives every published event
    /// whose type is T or derives from it, until the returned subscription is disposed.
    /// </summary>
    public interface IEventBus
    {
        /// <summary>
        /// The handler runs on the publishing thread, in publishing order.
        /// </summary>
        IDisposable Connect<TEvent>(Action<TEvent> handler);

        /// <summary>
        /// The handler runs off the publishing thread, one event at a time: an event is handed
        /// over only once the task of the one before it has finished.
        /// </summary>
        IDisposable ConnectAsyncSequence<TEvent>(Func<TEvent, Task> handler);
    }
}
