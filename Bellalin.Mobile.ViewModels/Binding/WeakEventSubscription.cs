/*
 * Connects an event, found by name through reflection on a source object, to a handler method
 * while holding both the source and the handler's target only through weak references. The
 * source's event receives one of the subscription's own delegates, which GetHandlerForEvent picks
 * to match the event's handler type, so the source keeps the subscription alive rather than the
 * handler's target. When the event is raised, that delegate forwards sender and arguments to the
 * handler method by reflection, and skips the call once the target has been collected. The Create
 * methods build and Attach a subscription; Dispose removes the delegate while the source still
 * exists.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class WeakEventSubscription : IDisposable
    {
        private const string PropertyChangedEventName = "PropertyChanged";

        /// <summary>
        /// Set by Attach only when the source was alive and the delegate was added; Dispose checks
        /// it, so a second Dispose does nothing.
        /// </summary>
        private bool _isSubscribed;

        private readonly EventInfo _eventInfo;
        private readonly MethodInfo _onEventMethodInfo;
        /// <summary>
        /// Weak so that the subscription does not keep the handler's owner alive; for a static
        /// handler the target is null.
        /// </summary>
        private readonly WeakReference<object> _targetReference;
        private readonly WeakReference<object> _sourceReference;
        /// <summary>
        /// Built once in the constructor and reused, so Attach and Dispose pass equal delegates to
        /// the add and remove accessors.
        /// </summary>
        private readonly EventHandler _eventHandler;
        private readonly PropertyChangedEventHandler _propertyChangedEventHandler;

        public static WeakEventSubscription Create(object eventSource, string eventName, EventHandler onEvent)
        {
            WeakEventSubscription subscription = null;

            Throw.IfNull(eventSource, nameof(eventSource));
            Throw.IfNullOrEmpty(eventName, nameof(eventName));
            Throw.IfNull(onEvent, nameof(onEvent));

            EventInfo eventInfo = GetEventInfoFromSource(eventSource, eventName);
            MethodInfo methodInfo = onEvent.GetMethodInfo();
            var targetReference = new WeakReference<object>(onEvent.Target);
            var sourceReference = new WeakReference<object>(eventSource);

            // A generic handler type gets the generic subclass: for example, an event of type
            // EventHandler<MyArgs> yields WeakEventSubscription<MyArgs>. A second type argument,
            // or one not derived from EventArgs, is rejected.
            if (eventInfo.EventHandlerType.IsGenericType)
            {
                Type[] eventHandlerTypeGenericParameters = eventInfo.EventHandlerType.GetGenericArguments();
                if (eventHandlerTypeGenericParameters.Length > 1 ||
                    !typeof(EventArgs).IsAssignableFrom(eventHandlerTypeGenericParameters[0]))
                    throw new ArgumentException("For events with generic handlers the generic parameter must extend EventArgs");

                Type type = typeof(WeakEventSubscription<>).MakeGenericType(eventInfo.EventHandlerType.GetGenericArguments());
                subscription = Activator.CreateInstance(type, eventInfo, methodInfo, targetReference, sourceReference) as WeakEventSubscription;
            }
            else
            {
                // A non-generic handler type is supported only if it is exactly EventHandler or
                // PropertyChangedEventHandler; any other type makes Attach throw
                // InvalidOperationException.
                subscription = new WeakEventSubscription(eventInfo, methodInfo, targetReference, sourceReference);
            }

            subscription.Attach();
            return subscription;
        }

        /// <summary>
        /// Matches a public event by name only; its handler type is not checked here.
        /// </summary>
        public static bool CanCreateForPropertyChangedEvent(object eventSource) => eventSource.GetType().GetEvent(PropertyChangedEventName) != null;

        /// <summary>
        /// Always builds the non-generic base, which supplies the PropertyChangedEventHandler
        /// delegate when the event has that type.
        /// </summary>
        public static WeakEventSubscription Create(object eventSource, PropertyChangedEventHandler onEvent)
        {
            Throw.IfNull(eventSource, nameof(eventSource));
            Throw.IfNull(onEvent, nameof(onEvent));

            EventInfo eventInfo = GetEventInfoFromSource(eventSource, PropertyChangedEventName);
            MethodInfo methodInfo = onEvent.GetMethodInfo();
            var targetReference = new WeakReference<object>(onEvent.Target);
            var sourceReference = new WeakReference<object>(eventSource);

            var subscription = new WeakEventSubscription(eventInfo, methodInfo, targetReference, sourceReference);
            subscription.Attach();
            return subscription;
        }

        private static EventInfo GetEventInfoFromSource(object eventSource, string eventName)
        {
            // GetEvent with a name searches the public events of the runtime type, including
            // inherited ones.
            EventInfo eventInfo = eventSource.GetType().GetEvent(eventName);
            if (eventInfo == null)
                throw new ArgumentException($"{eventSource.GetType()} does not define an event called {eventName}.");

            return eventInfo;
        }

        /// <summary>
        /// Only stores state; nothing is subscribed until Attach runs.
        /// </summary>
        internal WeakEventSubscription(EventInfo eventInfo, MethodInfo onEventMethodInfo, WeakReference<object> targetReference, WeakReference<object> sourceReference)
        {
            _eventInfo = eventInfo;
            _onEventMethodInfo = onEventMethodInfo;
            _targetReference = targetReference;
            _sourceReference = sourceReference;
            _eventHandler = HandleEvent;
            _propertyChangedEventHandler = HandlePropertyChangedEvent;
            _isSubscribed = false;
        }

        public void Dispose()
        {
            // If the source has been collected there is nothing to remove, and the flag stays set.
            if (_isSubscribed && _sourceReference.TryGetTarget(out object source))
            {
                object handlerForEvent = GetHandlerForEvent();

                // Logged rather than thrown, so disposal does not raise an error for an
                // unsupported handler type.
                if (handlerForEvent == null)
                    Logger.Log("Unable to get handler for " + _eventInfo.Name + " event, required type was " + _eventInfo.EventHandlerType.Name + ", event subscription will not be removed.");
                else
                {
                    _eventInfo.GetRemoveMethod().Invoke(source, new[] { handlerForEvent });
                    _isSubscribed = false;
                }
            }
        }

        internal void Attach()
        {
            // A collected source makes Attach do nothing, which leaves the subscription
            // unsubscribed.
            if (_sourceReference.TryGetTarget(out object source))
            {
                object handlerForEvent = GetHandlerForEvent();

                if (handlerForEvent == null)
                    throw new InvalidOperationException("Unable to get handler for " + _eventInfo.Name + " event, required type was " + _eventInfo.EventHandlerType.Name);

                _eventInfo.GetAddMethod().Invoke(source, new[] { handlerForEvent });
                _isSubscribed = true;
            }
        }

        /// <summary>
        /// Returns null for any handler type other than the two exact matches; the generic subclass
        /// extends this lookup.
        /// </summary>
        protected virtual object GetHandlerForEvent()
        {
            object eventHandler = null;
            
            if (_eventInfo.EventHandlerType == typeof(PropertyChangedEventHandler))
                eventHandler = _propertyChangedEventHandler;
            else if (_eventInfo.EventHandlerType == typeof(EventHandler))
                eventHandler = _eventHandler;

            return eventHandler;
        }

        protected void InvokeOnEventMethod(object sender, object eventArgs)
        {
            // The method is invoked only while the target is alive, so the source's invocation
            // list does not keep the target alive. A static method has no target and is always
            // invoked.
            if (_onEventMethodInfo.IsStatic)
            {
                _onEventMethodInfo.Invoke(null, new[] { sender, eventArgs });
            }
            else if (_targetReference.TryGetTarget(out object target))
            {
                // If the target has been collected the event is ignored, but the delegate stays on
                // the source until Dispose.
                _onEventMethodInfo.Invoke(target, new[] { sender, eventArgs });
            }
        }

        private void HandleEvent(object sender, EventArgs eventArgs) => InvokeOnEventMethod(sender, eventArgs);

        private void HandlePropertyChangedEvent(object sender, PropertyChangedEventArgs eventArgs) => InvokeOnEventMethod(sender, eventArgs);
    }

    /// <summary>
    /// Adds an EventHandler&lt;TEventArgs&gt; delegate for events whose handler type is generic.
    /// </summary>
    internal class WeakEventSubscription<TEventArgs> : WeakEventSubscription where TEventArgs : EventArgs
    {
        private readonly EventHandler<TEventArgs> _eventHandler;

        public WeakEventSubscription(EventInfo eventInfo, MethodInfo onEventMethodInfo, WeakReference<object> targetReference, WeakReference<object> sourceReference)
            : base(eventInfo, onEventMethodInfo, targetReference, sourceReference)
        {
            _eventHandler = HandleEvent;
        }

        /// <summary>
        /// The base checks only non-generic types, so for instances made by Create the base returns
        /// null and the typed delegate is used.
        /// </summary>
        protected override object GetHandlerForEvent()
        {
            object handlerForEvent = base.GetHandlerForEvent();
            
            if (handlerForEvent == null)
                handlerForEvent = _eventHandler;

            return handlerForEvent;
        }

        private void HandleEvent(object sender, TEventArgs eventArgs) => InvokeOnEventMethod(sender, eventArgs);
    }
}
