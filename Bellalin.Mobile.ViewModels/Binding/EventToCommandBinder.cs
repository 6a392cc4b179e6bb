/*
 * Runs a command each time a named event on a source object fires. Each constructor fills exactly
 * one of the two command fields and leaves the other null. When the event fires, OnEvent starts
 * the async command or executes the plain command with a null parameter. Bind checks that the
 * event exists, logs the binding and subscribes by name through WeakEventSubscription. Dispose
 * ends that subscription, and UnbindIfRelatedTo disposes only when handed the same source
 * reference.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class EventToCommandBinder : IBinding
    {
        private WeakEventSubscription _eventSubscription;

        private readonly object _source;

        private readonly string _eventName;

        private readonly IAsyncCommand _destinationAsyncCommand;

        private readonly ICommand _destinationCommand;

        public bool IsBound { get; private set; }

        public object Source => _source;

        public string EventName => _eventName;

        public IAsyncCommand DestinationAsyncCommand => _destinationAsyncCommand;

        public ICommand DestinationCommand => _destinationCommand;
        
        public EventToCommandBinder(object source, string eventName, IAsyncCommand destinationCommand)
        {
            _source = source;
            _eventName = eventName;
            _destinationAsyncCommand = destinationCommand;
        }

        public EventToCommandBinder(object source, string eventName, ICommand destinationCommand)
        {
            _source = source;
            _eventName = eventName;
            _destinationCommand = destinationCommand;
        }

        public void Bind()
        {
            Throw.IfNull(_source, "source");
            Throw.IfNullOrEmpty(_eventName, "event name");
            // Either constructor may have received a null command, so this rejects the case where
            // the one that was set is null too.
            Throw.IfAllAreNull("A destination command or async command must be supplied", _destinationAsyncCommand, _destinationCommand);
            
            // Only public events are found by GetEvent(string).
            if (_source.GetType().GetEvent(_eventName) == null)
            {
                throw new ArgumentException($"{_source.GetType()} does not define an event called {_eventName}");
            }

            // Logging comes after the checks, which guarantees one command is non-null when
            // LogBinding picks a name.
            LogBinding();

            _eventSubscription = WeakEventSubscription.Create(_source, _eventName, OnEvent);
            IsBound = true;
        }

        public void UnbindIfRelatedTo(object boundObject)
        {
            Throw.IfNull(boundObject, nameof(boundObject));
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

        /// <summary>
        /// Because only one field is ever set, at most one of these lines does anything; CanExecute
        /// is not consulted before running.
        /// </summary>
        private void OnEvent(object sender, EventArgs eventArgs)
        {
            // The returned task is not awaited, so the event handler returns without waiting for
            // the command to finish.
            _destinationAsyncCommand?.ExecuteAsync().ConfigureAwait(false);
            _destinationCommand?.Execute(null);
        }

        private void LogBinding()
        {
            // Uses each command's ToString as its name in the log.
            var commandName = _destinationAsyncCommand != null ? _destinationAsyncCommand.ToString() : _destinationCommand.ToString();
            Logger.Log($"Binding event {_eventName} from {_source.GetType().Name} to {commandName}");
        }
    }
}
