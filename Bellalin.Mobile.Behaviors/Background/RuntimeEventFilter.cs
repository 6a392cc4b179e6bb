/*
 * Watches an event bus and calls back when a published event equals, by value, one of a given list
 * of sample events. Connecting first tears down any earlier subscription, then stores the samples
 * and the callback in fields and subscribes CompareForMatchingEventAsync to object events on the
 * bus. The returned subscription and Dispose both end the watch, so one instance tracks one
 * connection at a time.
 */
using Bellalin.Mobile.Application.Support.Async;
using Bellalin.Mobile.Application.Support.Bus;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Reflection;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Behaviors.Background
{
    public class RuntimeEventFilter : IRuntimeEventFilter
    {
        private IDisposable _eventBusSubscription;
        private IList<object> _eventsToMatch;
        private Func<Task> _onMatchingEventAsync;
        private readonly IModelComparator _modelComparator;

        public RuntimeEventFilter(IModelComparator modelComparator)
        {
            _modelComparator = modelComparator;
        }

        /// <inheritdoc />
        public IDisposable ConnectToEventsThatMatch(IEventBus eventBus, IList<object> eventsToMatch, Action onMatchingEvent)
        {
            Throw.IfNull(eventBus, nameof(eventBus));
            Throw.IfNull(eventsToMatch, nameof(eventsToMatch));
            Throw.IfNull(onMatchingEvent, nameof(onMatchingEvent));
            // The synchronous callback is adapted through CompletedTaskFromAction so that both
            // overloads share one path.
            return ConnectToEventsThatMatchAsync(eventBus, eventsToMatch, onMatchingEvent.CompletedTaskFromAction());
        }

        /// <inheritdoc />
        public IDisposable ConnectToEventsThatMatchAsync(IEventBus eventBus, IList<object> eventsToMatch, Func<Task> onMatchingEvent)
        {
            Throw.IfNull(eventBus, nameof(eventBus));
            Throw.IfNull(eventsToMatch, nameof(eventsToMatch));
            Throw.IfNull(onMatchingEvent, nameof(onMatchingEvent));

            // Drops the previous connection so that events from it no longer reach the new
            // callback.
            Dispose();

            _eventsToMatch = eventsToMatch;
            _onMatchingEventAsync = onMatchingEvent;
            _eventBusSubscription = eventBus.ConnectAsyncSequence<object>(CompareForMatchingEventAsync);

            return _eventBusSubscription;
        }

        public void Dispose()
        {
            _onMatchingEventAsync = null;
            _eventBusSubscription?.Dispose();
        }

        private async Task CompareForMatchingEventAsync(object evt)
        {
            // for each event to match, we need to compare its type and value to the published event.
            foreach (var eventToMatch in _eventsToMatch)
            {
                if (_modelComparator.Compare(evt.GetType(), eventToMatch, evt, ModelComparisonType.ValueEquality))
                {
                    // Awaited once per matching sample, so an event equal to two samples runs the
                    // callback twice, one call after the other.
                    await _onMatchingEventAsync();
                }
            }
        }
    }
}
