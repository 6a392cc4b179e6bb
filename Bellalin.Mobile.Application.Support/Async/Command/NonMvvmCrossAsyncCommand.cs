using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Models.Events;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    /// <summary>
    /// Command wrapper that publishes an analytics event on every call and, for OnceOnly, blocks
    /// every run after the first until reset.
    /// </summary>
    public class NonMvvmCrossAsyncCommand : IAsyncCommand
    {
        /// <summary>
        /// Serialises ExecuteAsync and ResetExecutionAsync, so the blocked check and the inner run
        /// never overlap between callers.
        /// </summary>
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private readonly AsyncRelayCommand _innerCommand;
        private readonly string _targetTypeName;
        private readonly string _targetMethodName;
        private readonly string _analyticsName;
        private readonly IDictionary<string, object> _analyticsContext;

        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        public string AnalyticsName => _analyticsName;
        public IDictionary<string, object> AnalyticsContext => _analyticsContext;

        /// <summary>
        /// Initializes a new instance of <see cref="NonMvvmCrossAsyncCommand"/>.
        /// </summary>
        /// <param name="toExecute">The <see cref="System.Threading.Tasks.Task"/> to execute.</param>
        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        /// <param name="analyticsName">Friendly name of the operation.</param>
        /// <param name="analyticsContext">Contextutal data pertaining to the operaton.</param>
        public NonMvvmCrossAsyncCommand(
            Func<Task> toExecute,
            AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple,
            string analyticsName = null,
            IDictionary<string, object> analyticsContext = null)
        {
            _innerCommand = new AsyncRelayCommand(toExecute);
            _execution = execution;

            // The null-conditionals guard a null delegate and a static method delegate, whose
            // Target is null.
            _targetTypeName = toExecute?.Target?.GetType().Name;
            _targetMethodName = toExecute?.Method.Name;

            _analyticsName = analyticsName;
            _analyticsContext = analyticsContext;
        }

        public event EventHandler CanExecuteChanged
        {
            add { _innerCommand.CanExecuteChanged += value; }
            remove { _innerCommand.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter) => _innerCommand.CanExecute(parameter);

        public void Execute(object parameter = null)
        {
            // Execute publishes the event but skips the semaphore and the OnceOnly block, so a
            // OnceOnly command can still run any number of times this way.
            PublishExecutionEvent();

            _innerCommand.Execute(parameter);
        }

        public virtual async Task ExecuteAsync(object parameter = null)
        {
            // The event is published before waiting, so callers that are blocked or queued are
            // still reported as executions.
            PublishExecutionEvent();

            await _semaphore.WaitAsync();

            try
            {
                if (!_isBlocked)
                {
                    // The flag is set before awaiting, so a OnceOnly command stays blocked even if
                    // the inner task throws.
                    _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                    // The semaphore is held for the whole inner run, so concurrent calls queue up
                    // rather than run in parallel.
                    await _innerCommand.ExecuteAsync(parameter);
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);

        /// <summary>
        /// Creates an <see cref="IAsyncCommand"/> that wraps the processing of the specified <paramref name="action"/>.
        /// </summary>
        /// <param name="action">The action to execute when the command is invoked.</param>
        /// <returns>The async command instance that wraps the supplied <paramref name="action"/>.</returns>
        public static NonMvvmCrossAsyncCommand CommandFromAction(Action action)
            => new NonMvvmCrossAsyncCommand(TaskUtils.CompletedTaskFromAction(action));

        /// <summary>
        /// Waits for any run in progress to finish before changing the mode and clearing the block.
        /// </summary>
        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();
            _execution = execution;
            _isBlocked = false;
            _semaphore.Release();
        }

        private void PublishExecutionEvent()
        {
            // Publishing is skipped when there is no container or no publisher registered. The
            // command still runs.
            if (AppContainerProxy.Instance?.TryGetInstance(out IEventBusPublisher publisher) == true)
            {
                publisher?.PublishEvent(new CommandExecutionEvent(_targetTypeName, _targetMethodName, _analyticsName, _analyticsContext));
            }
        }
    }

    /// <summary>
    /// Generic counterpart with the same blocking rules. Parameters are cast to T, so a value of
    /// the wrong type throws InvalidCastException.
    /// </summary>
    public class NonMvvmCrossAsyncCommand<T> : IAsyncCommand<T>
    {
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
        private readonly AsyncRelayCommand<T> _innerCommand;
        private readonly string _targetTypeName;
        private readonly string _targetMethodName;
        private readonly string _analyticsName;
        private readonly IDictionary<string, object> _analyticsContext;

        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        public string AnalyticsName => _analyticsName;
        public IDictionary<string, object> AnalyticsContext => _analyticsContext;

        /// <summary>
        /// Initializes a new instance of <see cref="NonMvvmCrossAsyncCommand"/>.
        /// </summary>
        /// <param name="toExecute">The <see cref="System.Threading.Tasks.Task"/> to execute.</param>
        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        /// <param name="analyticsName">Friendly name of the operation.</param>
        /// <param name="analyticsContext">Contextutal data pertaining to the operaton.</param>
        public NonMvvmCrossAsyncCommand(
            Func<T, Task> toExecute,
            AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple,
            string analyticsName = null,
            IDictionary<string, object> analyticsContext = null)
        {
            _innerCommand = new AsyncRelayCommand<T>(toExecute);
            _execution = execution;

            _targetTypeName = toExecute?.Target?.GetType().Name;
            _targetMethodName = toExecute?.Method.Name;

            _analyticsName = analyticsName;
            _analyticsContext = analyticsContext;
        }

        public event EventHandler CanExecuteChanged
        {
            add { _innerCommand.CanExecuteChanged += value; }
            remove { _innerCommand.CanExecuteChanged -= value; }
        }

        /// <summary>
        /// A null parameter is passed on as default(T).
        /// </summary>
        public bool CanExecute(object parameter) => parameter is null ? _innerCommand.CanExecute(default(T)) : _innerCommand.CanExecute((T)parameter);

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

        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);

        /// <summary>
        /// Creates an <see cref="IAsyncCommand"/> that wraps the processing of the specified <paramref name="action"/>.
        /// </summary>
        /// <param name="action">The action to execute when the command is invoked.</param>
        /// <returns>The async command instance that wraps the supplied <paramref name="action"/>.</returns>
        public static AsyncCommand<TArg> CommandFromAction<TArg>(Action<TArg> action) where TArg : class
            => new AsyncCommand<TArg>(TaskUtils.CompletedTaskFromAction<TArg>(action));

        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();
            _execution = execution;
            _isBlocked = false;
            _semaphore.Release();
        }

        private void PublishExecutionEvent()
        {
            if (AppContainerProxy.Instance?.TryGetInstance(out IEventBusPublisher publisher) == true)
            {
                publisher?.PublishEvent(new CommandExecutionEvent(_targetTypeName, _targetMethodName, _analyticsName, _analyticsContext));
            }
        }
    }

    /// <summary>
    /// <see cref="NonMvvmCrossAsyncCommand"/> with automatic execution timout.
    /// It can be used for executing asynchronous command that should be executed once e.g. button touches.
    /// The implementation will execute the command and then restore it to its original state after given timeout.
    /// </summary>
    public class NonMvvmCrossAutoResettingAsyncCommand : NonMvvmCrossAsyncCommand
    {
        private readonly int _autoResetTimeoutMs;

        /// <summary>
        /// Always OnceOnly. After a run, ExecuteAsync is blocked again for autoResetTimeoutMs, 1000
        /// ms by default.
        /// </summary>
        public NonMvvmCrossAutoResettingAsyncCommand(Func<Task> toExecute, int autoResetTimeoutMs = 1000, string analyticsName = null, IDictionary<string, object> analyticsContext = null)
            : base(toExecute, AsyncCommandExecution.OnceOnly, analyticsName, analyticsContext)
        {
            _autoResetTimeoutMs = autoResetTimeoutMs;
        }

        public override Task ExecuteAsync(object parameter = null)
        {
            // Not awaited. The caller gets a completed task straight away, and exceptions from the
            // run are not passed back to it.
            base.ExecuteAsync(parameter).ConfigureAwait(false);
            // The reset timer starts when the call starts, not when the run finishes. A run longer
            // than the timeout can be followed by a second one as soon as it ends.
            AutoResetExecution();

            return Task.CompletedTask;
        }

        private void AutoResetExecution() => Task.Delay(_autoResetTimeoutMs).ContinueWith(obj =>
        {
            // Called from a continuation on the thread pool. The reset itself still waits for the
            // semaphore.
            ResetExecution(AsyncCommandExecution.OnceOnly);
            return Task.CompletedTask;
        });
    }

    /// <summary>
    /// <see cref="NonMvvmCrossAsyncCommand"/> with automatic execution timout.
    /// It can be used for executing asynchronous command that should be executed once e.g. button touches.
    /// The implementation will execute the command and then restore it to its original state after given timeout.
    /// </summary>
    public class NonMvvmCrossAutoResettingAsyncCommand<T> : NonMvvmCrossAsyncCommand<T> where T : class
    {
        private readonly int _autoResetTimeoutMs;

        /// <summary>
        /// Same as the non-generic variant. T is restricted to reference types.
        /// </summary>
        public NonMvvmCrossAutoResettingAsyncCommand(Func<T, Task> toExecute, int autoResetTimeoutMs = 1000, string analyticsName = null, IDictionary<string, object> analyticsContext = null)
            : base(toExecute, AsyncCommandExecution.OnceOnly, analyticsName, analyticsContext)
        {
            _autoResetTimeoutMs = autoResetTimeoutMs;
        }

        public override Task ExecuteAsync(T parameter)
        {
            base.ExecuteAsync(parameter).ConfigureAwait(false);
            AutoResetExecution();

            return Task.CompletedTask;
        }

        private void AutoResetExecution() => Task.Delay(_autoResetTimeoutMs).ContinueWith(obj =>
        {
            ResetExecution(AsyncCommandExecution.OnceOnly);
            return Task.CompletedTask;
        });
    }
}
