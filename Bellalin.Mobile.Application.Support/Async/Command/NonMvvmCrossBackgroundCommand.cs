/*
 * Commands that run an async delegate on a background dispatcher instead of the caller's thread,
 * so Execute returns at once and cannot be awaited. Each dispatched run takes a one-slot
 * semaphore, so runs of one instance happen one at a time and ResetExecution waits for any run in
 * progress. A run is skipped while _isBlocked is set. Every run, skipped or not, ends by setting
 * _isBlocked when the mode is OnceOnly, and ResetExecution clears it and may change the mode.
 * Failures are logged rather than thrown, and the generic class does the same with a typed
 * reference-type parameter.
 */
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Threading;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public class NonMvvmCrossBackgroundCommand : ICommand
    {
        /// <summary>
        /// Optional extra predicate; when null, only the inner command's CanExecute decides.
        /// </summary>
        private readonly Func<object, bool> _canExecute;
        private readonly AsyncRelayCommand _innerCommand;
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Set at the end of each run when the mode is OnceOnly and cleared only by
        /// ResetExecutionAsync; while it is set, dispatched runs skip the delegate.
        /// </summary>
        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        /// <summary>
        /// Resolved from the app container on first use and cached in the field below, so nothing
        /// is resolved until Execute is first called.
        /// </summary>
        private IBackgroundThreadDispatcher BackgroundThreadDispatcher => _backgroundThreadDispatcher
                                                                          ?? (_backgroundThreadDispatcher = AppContainerProxy.Instance.GetInstance<IBackgroundThreadDispatcher>());

        private IBackgroundThreadDispatcher _backgroundThreadDispatcher;

        /// <summary>
        /// Handlers attach to the inner command, so they hear only its notifications; the extra
        /// predicate raises none when its answer changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { _innerCommand.CanExecuteChanged += value; }
            remove { _innerCommand.CanExecuteChanged -= value; }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="NonMvvmCrossBackgroundCommand"/>.
        /// </summary>
        /// <param name="toExecute">The <see cref="System.Threading.Tasks.Task"/> to execute.</param>
        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public NonMvvmCrossBackgroundCommand(Func<Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, Func<object, bool> canExecute = null)
        {
            _innerCommand = new AsyncRelayCommand(toExecute);
            _execution = execution;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Both checks must allow the run; with no predicate given, the result is the inner
        /// command's alone.
        /// </summary>
        public bool CanExecute(object parameter) => _innerCommand.CanExecute(parameter) && (_canExecute == null || _canExecute.Invoke(parameter));

        public void Execute(object parameter = null)
        {
            // Queued on the background dispatcher; Execute returns before the delegate runs, so
            // callers never see its completion or failure.
            BackgroundThreadDispatcher.Dispatch(async () =>
            {
                await _semaphore.WaitAsync();

                try
                {
                    // Example with OnceOnly: the first run finds the flag clear and runs the
                    // delegate, then the finally block sets the flag, so a second Execute only
                    // takes and releases the semaphore.
                    if (!_isBlocked)
                    {
                        await _innerCommand.ExecuteAsync(parameter).ConfigureAwait(false);
                    }
                }
                catch (Exception exception)
                {
                    // Exceptions from the delegate end here and are not rethrown to any caller.
                    Logger.Log("Exception during background operation", exception);
                }
                finally
                {
                    // Runs even when the delegate threw or was skipped, so a failed first run
                    // still blocks a OnceOnly command; under AllowMultiple it always writes false.
                    _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                    _semaphore.Release();
                }
            });
        }

        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);

        /// <summary>
        /// Waits for any run holding the semaphore, so a reset never lands mid-run; the new mode
        /// first decides the flag in the finally block of the next run.
        /// </summary>
        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();
            _execution = execution;
            _isBlocked = false;
            _semaphore.Release();
        }
    }

    public class NonMvvmCrossBackgroundCommand<T> : ICommand where T : class
    {
        private readonly Func<T, bool> _canExecute;
        private readonly AsyncRelayCommand<T> _innerCommand;
        private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        private bool _isBlocked;
        private AsyncCommandExecution _execution;

        private IBackgroundThreadDispatcher BackgroundThreadDispatcher => _backgroundThreadDispatcher
                                                                          ?? (_backgroundThreadDispatcher = AppContainerProxy.Instance.GetInstance<IBackgroundThreadDispatcher>());

        private IBackgroundThreadDispatcher _backgroundThreadDispatcher;

        public event EventHandler CanExecuteChanged
        {
            add { _innerCommand.CanExecuteChanged += value; }
            remove { _innerCommand.CanExecuteChanged -= value; }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="NonMvvmCrossBackgroundCommand"/>.
        /// </summary>
        /// <param name="toExecute">The <see cref="System.Threading.Tasks.Task"/> to execute.</param>
        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public NonMvvmCrossBackgroundCommand(Func<T, Task> toExecute, AsyncCommandExecution execution = AsyncCommandExecution.AllowMultiple, Func<T, bool> canExecute = null)
        {
            _innerCommand = new AsyncRelayCommand<T>(toExecute);
            _execution = execution;
            _canExecute = canExecute;
        }

        /// <summary>
        /// Both casts throw InvalidCastException for a parameter not of type T; null passes through
        /// as null because T is a reference type.
        /// </summary>
        public bool CanExecute(object parameter) => _innerCommand.CanExecute((T)parameter) && (_canExecute == null || _canExecute((T) parameter));

        public void Execute(object parameter)
        {
            // The cast and check run on the caller's thread before dispatch, so a wrongly typed
            // parameter fails here rather than inside the background run.
            Throw.IfNull((T)parameter, nameof(parameter));

            BackgroundThreadDispatcher.Dispatch(async () =>
            {
                await _semaphore.WaitAsync();

                try
                {
                    if (!_isBlocked)
                    {
                        await _innerCommand.ExecuteAsync((T)parameter).ConfigureAwait(false);
                    }
                }
                catch (Exception exception)
                {
                    Logger.Log("Exception during background operation", exception);
                }
                finally
                {
                    // Same rule as the non-generic command: in OnceOnly mode the flag is set after
                    // every run, whatever its outcome.
                    _isBlocked = _execution == AsyncCommandExecution.OnceOnly;
                    _semaphore.Release();
                }
            });
        }

        /// <param name="execution"><see cref="AsyncCommandExecution"/> execution option.</param>
        public void ResetExecution(AsyncCommandExecution execution) => ResetExecutionAsync(execution).ConfigureAwait(false);

        private async Task ResetExecutionAsync(AsyncCommandExecution execution)
        {
            await _semaphore.WaitAsync();
            _execution = execution;
            _isBlocked = false;
            _semaphore.Release();
        }
    }
}
