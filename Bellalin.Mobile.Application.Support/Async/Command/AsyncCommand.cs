/*
 * Wraps an MvvmCross async command so every execution first publishes a CommandExecutionEvent on
 * the event bus. ExecuteAsync also runs under a one-slot semaphore. With OnceOnly, the first
 * ExecuteAsync sets a blocked flag, and later calls are skipped until ResetExecution clears it and
 * sets a new mode. AllowMultiple never sets the flag. The generic class repeats the pattern for a
 * delegate taking T.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models.Events;
using MvvmCross.Commands;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public class AsyncCommand : IAsyncCommand
    {
        /// <summary>
        /// Set once a OnceOnly run has started; while it is true, ExecuteAsync skips the delegate.
        /// It is only read or written while _semaphore is held.
        /// </summary>
        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        private readonly IMvxAsyncCommand _innerCommand;
        private readonly string _targetTypeName;
        private readonly string _targetMethodName;
        private readonly string _analyticsName;
        private readonly IDictionary<string, object> _analyticsContext;

        public string AnalyticsName => _analyticsName;

        public IDictionary<string, object> AnalyticsContext => _analyticsContext;

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        /// <summary>
        /// Initial and maximum count of one, so ExecuteAsync runs one call at a time, AllowMultiple
        /// included, and ResetExecutionAsync waits for a running delegate.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public AsyncCommand(Func<Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, string analyticsName = null, IDictionary<string, object> analyticsContext = null)
        {
            _innerCommand = new MvxAsyncCommand(toExecute);
            _execution = execution;

            // A static or null-target delegate gives a null type name; both names only feed the
            // execution event.
            _targetTypeName = toExecute?.Target?.GetType().Name;
            _targetMethodName = toExecute?.Method.Name;
            _analyticsName = analyticsName;
            _analyticsContext = analyticsContext;
        }

        /// <summary>
        /// The parameter is ignored; the inner command alone decides.
        /// </summary>
        public bool CanExecute(object parameter) => _innerCommand.CanExecute();

        /// <summary>
        /// Publishes the event, then runs the inner command directly, bypassing the semaphore and
        /// the blocked flag, so OnceOnly does not limit this path.
        /// </summary>
        public void Execute(object parameter = null)
        {
            PublishExecutionEvent();
            _innerCommand.Execute(parameter);

        }

        public virtual async Task ExecuteAsync(object parameter = null)
        {
            // Published before waiting, so the event goes out even when the call is then skipped
            // because the command is blocked.
            PublishExecutionEvent();

            await _semaphore.WaitAsync();
            try
            {
                if (!_isBlocked)
                {
                    // Set before awaiting the delegate. A second OnceOnly call queued on the
                    // semaphore then finds the flag true and returns without running.
                    _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                    await _innerCommand.ExecuteAsync(parameter);
                }
            }
            finally
            {
                // Released in finally so a throwing delegate still frees the next caller; the
                // exception reaches the awaiter and the flag stays as set.
                _semaphore.Release();
            }

        }

        /// <summary>
        /// Starts the reset and returns at once; the new mode takes effect only after any running
        /// ExecuteAsync releases the semaphore.
        /// </summary>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);

        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();

            _execution = execution;
            _isBlocked = false;

            _semaphore.Release();
        }

        private void PublishExecutionEvent()
        {
            IEventBusPublisher eventBusPublisher = null;
            // Publishing is skipped when there is no container instance or no registered
            // publisher.
            if (AppContainerProxy.Instance?.TryGetInstance<IEventBusPublisher>(out eventBusPublisher) == true)
            {
                eventBusPublisher?.PublishEvent(new CommandExecutionEvent(_targetTypeName, _targetMethodName, _analyticsName, _analyticsContext));
            }
        }
    }

    /// <summary>
    /// Same flow as AsyncCommand. CanExecute and Execute cast the object parameter to T, so a value
    /// of another type throws InvalidCastException, and so does null when T is a value type.
    /// </summary>
    public class AsyncCommand<T> : IAsyncCommand<T>
    {
        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        private readonly IMvxAsyncCommand<T> _innerCommand;
        private readonly SemaphoreSlim _semaphore;
        private readonly string _targetTypeName;
        private readonly string _targetMethodName;
        private readonly string _analyticsName;
        private readonly IDictionary<string, object> _analyticsContext;

        public string AnalyticsName => _analyticsName;

        public IDictionary<string, object> AnalyticsContext => _analyticsContext;

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        public AsyncCommand(Func<T, Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, string analyticsName = null, IDictionary<string, object> analyticsContext = null)
        {
            _semaphore = new SemaphoreSlim(1, 1);
            _innerCommand = new MvxAsyncCommand<T>(toExecute);
            _execution = execution;

            _targetTypeName = toExecute?.Target?.GetType().Name;
            _targetMethodName = toExecute?.Method.Name;
            _analyticsName = analyticsName;
            _analyticsContext = analyticsContext;
        }

        public bool CanExecute(object parameter) => _innerCommand.CanExecute((T)parameter);

        public void Execute(object parameter)
        {
            PublishExecutionEvent();

            _innerCommand.Execute((T)parameter);
        }

        public virtual async Task ExecuteAsync(T parameter)
        {
            PublishExecutionEvent();

            await _semaphore.WaitAsync();
            try
            {
                if (!_isBlocked)
                {
                    _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                    await _innerCommand.ExecuteAsync(parameter);
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);
        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();

            _execution = execution;
            _isBlocked = false;

            _semaphore.Release();
        }

        private void PublishExecutionEvent()
        {
            IEventBusPublisher eventBusPublisher = null;
            if (AppContainerProxy.Instance?.TryGetInstance<IEventBusPublisher>(out eventBusPublisher) == true)
            {
                eventBusPublisher?.PublishEvent(new CommandExecutionEvent(_targetTypeName, _targetMethodName, _analyticsName, _analyticsContext));
            }
        }
    }
}
