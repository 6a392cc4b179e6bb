/*
 * Connects a callback to events on a bus that match a given list, returning an IDisposable for the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus;

namespace Bellalin.Mobile.Behaviors.Background
{
    public interface IRuntimeEventFilter
    {
        IDisposable ConnectToEventsThatMatch(IEventBus eventBus, IList<object> eventsToMatch, Action onMatchingEvent);

        /// <summary>
        /// The async variant takes a Func&lt;Task&gt; callback instead of an Action.
        /// </summary>
        IDisposable ConnectToEventsThatMatchAsync(IEventBus eventBus, IList<object> eventsToMatch, Func<Task> onMatchingEvent);
    }
}
