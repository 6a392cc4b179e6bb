/*
 * Runs whatever command a property of a destination object holds each time a named event on the
 * source fires. The property is read on every event rather than once at binding time, so replacing
 * the command on the destination takes effect on the next event. Bind checks the event exists and
 * that the property's type is assignable to ICommand, then logs and subscribes by name. Dispose
 * ends the subscription. UnbindIfRelatedTo matches only the source, not the destination.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class EventToCommandPropertyBinder : IBinding
    {
        private WeakEventSubscription _eventSubscription;

        private readonly object _source;

        private readonly string _eventName;

        private readonly object _destination;

        private readonly PropertyInfo _commandPropertyInfo;

        public bool IsBound { get; private set; }

        public object Source => _source;

        public string EventName => _eventName;

        public object Destination => _destination;

        public PropertyInfo CommandPropertyInfo => _commandPropertyInfo;

        public EventToCommandPropertyBinder(object source, string eventName, object destination, PropertyInfo commandPropertyInfo)
        {
            _source = source;
            _eventName = eventName;
            _destination = destination;
            _commandPropertyInfo = commandPropertyInfo;
        }

        public void Bind()
        {
            Throw.IfNull(_source, "source");
            Throw.IfNullOrEmpty(_eventName, "event name");
            Throw.IfNull(_destination, "destination");
            Throw.IfNull(_commandPropertyInfo, "command property info");

            if (_source.GetType().GetEvent(_eventName) == null)
            {
                throw new ArgumentException($"{_source.GetType()} does not define an event called {_eventName}");
            }

            // Checks the declared property type only; the value actually stored is tested again in
            // OnEvent.
            if (!typeof(ICommand).IsAssignableFrom(_commandPropertyInfo.PropertyType))
            {
                throw new ArgumentException($"Property {_commandPropertyInfo.Name} from {_commandPropertyInfo.DeclaringType.Name} isn't of type IAsyncCommand or ICommand");
            }

            LogBinding();
            _eventSubscription = WeakEventSubscription.Create(_source, _eventName, OnEvent);
            IsBound = true;
        }

        public void UnbindIfRelatedTo(object boundObject)
        {
            Throw.IfNull(boundObject, nameof(boundObject));

            // A binding is not released by passing its destination, only by passing its source
            // reference.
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

        private void OnEvent(object sender, EventArgs eventArgs)
        {
            // Read through reflection at event time; a destination not of the property's declaring
            // type makes GetValue throw here, inside the event handler.
            var command = _commandPropertyInfo.GetValue(_destination);
            var asyncCommand = command as IAsyncCommand;
            // An async command takes priority, and its task is started but not awaited.
            if (asyncCommand != null)
            {
                asyncCommand.ExecuteAsync().ConfigureAwait(false);
            }
            else
            {
                var commandAsCommand = command as ICommand;
                // A null property value or one that is not a command is silently ignored.
                commandAsCommand?.Execute(null);
            }
        }

        private void LogBinding()
        {
            Logger.Log($"Binding event {_eventName} from {_source.GetType().Name}" + $" to command property {_commandPropertyInfo.Name} from {_commandPropertyInfo.DeclaringType.Name}");
        }
    }
}
