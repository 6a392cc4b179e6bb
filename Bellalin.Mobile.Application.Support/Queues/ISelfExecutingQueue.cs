/*
 * Contract for a queue that accepts Action items to run.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Queues
{
    public interface ISelfExecutingQueue
    {
        void Queue(Action action);
    }
}
