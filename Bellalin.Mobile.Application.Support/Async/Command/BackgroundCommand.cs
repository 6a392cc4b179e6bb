/*
 * Runs an MvvmCross async command through a background dispatcher that is resolved lazily from the
 * app container. A one-slot semaphore serialises runs, and exceptions from the delegate are logged
 * instead of reaching the caller. Execute returns as soon as the work is handed over. With
 * OnceOnly, the blocked flag is set after each run, whether it completed, threw or was skipped,
 * and ResetExecution clears it and sets a new mode. CanExecute combines the inner command's answer
 * with an optional predicate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using MvvmCross.Commands;
using Throw = Bellalin.Mobile.Application.Support.Error.Exception.Throw;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public class BackgroundCommand : ICommand
    {
        private bool _isBlocked;
        private AsyncCommandExecution _execution;
        private IBackgroundThreadDispatcher _backgroundThreadDispatcher;

        private readonly Func<object, bool> _canExecute;
        private readonly IMvxAsyncCommand _innerCommand;

        /// <summary>
        /// Resolved on first Execute and then cached; the constructor never touches the container.
        /// </summary>
        private IBackgroundThreadDispatcher BackgroundThreadDispatcher => _backgroundThreadDispatcher ?? (_backgroundThreadDispatcher = AppContainerProxy.Instance.GetInstance<IBackgroundThreadDispatcher>());
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public BackgroundCommand(Func<Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, Func<object, bool> canExecute = null)
        {
            _innerCommand = new MvxAsyncCommand(toExecute);
            _execution = execution;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        /// <summary>
        /// A null predicate counts as true. Only the predicate sees the parameter; the inner
        /// command is asked without it.
        /// </summary>
        public bool CanExecute(object parameter) => _innerCommand.CanExecute() && (_canExecute == null || _canExecute(parameter));

        /// <summary>
        /// Callers cannot await the work or observe its failure; the returned void only means it
        /// was dispatched.
        /// </summary>
        public void Execute(object parameter = null)
        {
            BackgroundThreadDispatcher
                .Dispatch(async () =>
                {
                    await _semaphore.WaitAsync();
                    try
                    {
                        if (!_isBlocked)
                        {
                            await _innerCommand.ExecuteAsync(parameter).ConfigureAwait(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Delegate exceptions are logged and swallowed here, so neither the
                        // dispatcher nor the caller sees them.
                        Logger.Log("Exception during background operation", ex);
                    }
                    finally
                    {
                        // Set after the run rather than before it, but still before the release. A
                        // call queued behind the first OnceOnly run therefore finds it true and is
                        // skipped.
                        _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                        _semaphore.Release();
                    }
                });
        }


        /// <summary>
        /// Fire-and-forget like the other commands; the new mode applies once any running
        /// dispatched work releases the semaphore.
        /// </summary>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);
        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();

            _execution = execution;
            _isBlocked = false;

            _semaphore.Release();
        }
    }


    /// <summary>
    /// Same flow as BackgroundCommand with a T-typed delegate and predicate; the parameter is cast
    /// to T in CanExecute, Execute and the dispatched work.
    /// </summary>
    public class BackgroundCommand<T> : ICommand
    {
        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        private readonly Func<T, bool> _canExecute;
        private readonly IMvxAsyncCommand<T> _innerCommand;
        private readonly SemaphoreSlim _semaphore;
        private IBackgroundThreadDispatcher _backgroundThreadDispatcher;

        private IBackgroundThreadDispatcher BackgroundThreadDispatcher => _backgroundThreadDispatcher ?? (_backgroundThreadDispatcher = AppContainerProxy.Instance.GetInstance<IBackgroundThreadDispatcher>());

        public BackgroundCommand(Func<T, Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, Func<T, bool> canExecute = null)
        {
            _semaphore = new SemaphoreSlim(1, 1);
            _innerCommand = new MvxAsyncCommand<T>(toExecute);
            _execution = execution;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => _innerCommand.CanExecuteChanged += value;
            remove => _innerCommand.CanExecuteChanged -= value;
        }

        public bool CanExecute(object parameter) => _innerCommand.CanExecute((T)parameter) && (_canExecute == null || _canExecute((T)parameter));

        public void Execute(object parameter)
        {
            // Runs on the calling thread before dispatch, so a rejected parameter fails here
            // rather than in the logged background work. The cast throws InvalidCastException for
            // a value that is not a T.
            Throw.IfNull((T) parameter, nameof(parameter));

            BackgroundThreadDispatcher
                .Dispatch(async () =>
                {
                    await _semaphore.WaitAsync();
                    try
                    {
                        if (!_isBlocked)
                        {
                            await _innerCommand.ExecuteAsync((T) parameter).ConfigureAwait(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log("Exception during background operation", ex);
                    }
                    finally
                    {
                        _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                        _semaphore.Release();
                    }
                });
        }

        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);
        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();

            _execution = execution;
            _isBlocked = false;

            _semaphore.Release();
        }
    }

    /// <summary>
    /// A settable bool inside a reference type, so one instance can be shared and changed through
    /// any reference to it.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class BooleanObject
    {
        public bool Value { get; set; }
    }
}
