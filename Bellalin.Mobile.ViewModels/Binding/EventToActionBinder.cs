/*
 * Runs a parameterless action each time a named event on a source object fires. The subscription
 * is made by event name through WeakEventSubscription, and sender and event arguments are ignored.
 * Bind checks the inputs and that the event exists before subscribing. Dispose ends the
 * subscription and clears IsBound, and UnbindIfRelatedTo does so only when given the source object
 * itself.
 */
using System;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class EventToActionBinder : IBinding
    {
        private WeakEventSubscription _eventSubscription;

        private readonly object _source;

        private readonly string _eventName;

        private readonly Action _action;

        public bool IsBound { get; private set; }

        public object Source => _source;

        public string EventName => _eventName;

        public Action Action => _action;

        public EventToActionBinder(object source, string eventName, Action action)
        {
            _source = source;
            _eventName = eventName;
            _action = action;
        }

        public void Bind()
        {
            Throw.IfNull(_source, "source");
            Throw.IfNullOrEmpty(_eventName, "event name");
            Throw.IfNull(_action, "action");
            // GetEvent(string) looks only at public events, so a non-public event name fails here
            // before any subscription is made.
            if (_source.GetType().GetEvent(_eventName) == null)
            {
                throw new ArgumentException($"{_source.GetType()} does not define an event called {_eventName}");
            }

            // The target type is left empty when the action has no target, as with a static method.
            Logger.Log($"Binding event {_eventName} from {_source.GetType().Name} to {_action.Method.Name} " + $"on {_action.Target?.GetType()}");

            // Kept so Dispose can end the subscription; IsBound turns true only after subscribing
            // succeeds.
            _eventSubscription = WeakEventSubscription.Create(_source, _eventName, OnEvent);
            IsBound = true;
        }

        public void UnbindIfRelatedTo(object boundObject)
        {
            Throw.IfNull(boundObject, nameof(boundObject));
            // The object == operator here compares references, so an equal but distinct object
            // does not unbind.
            if (Source == boundObject)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            _eventSubscription.Dispose();
            IsBound = false;
        }

        private void OnEvent(object sender, EventArgs eventArgs) => _action.Invoke();
    }
}
