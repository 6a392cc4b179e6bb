// Stand-in for MvvmCross (not served here): asynchronous commands that run a Task-returning delegate.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace MvvmCross.Commands
{
    public interface IMvxAsyncCommand : IMvxCommand
    {
        Task ExecuteAsync(object parameter = null);

        bool IsRunning { get; }
    }

    public interface IMvxAsyncCommand<T> : IMvxCommand<T>
    {
        Task ExecuteAsync(T parameter);

        bool IsRunning { get; }
    }

    public abstract class MvxAsyncCommandBase : MvxCommandBase
    {
        private int _running;
        private readonly bool _allowConcurrentExecutions;

        protected MvxAsyncCommandBase(bool allowConcurrentExecutions)
        {
            _allowConcurrentExecutions = allowConcurrentExecutions;
        }

        public bool IsRunning => Volatile.Read(ref _running) > 0;

        protected bool CanRunNow => _allowConcurrentExecutions || !IsRunning;

        /// <summary>Runs the body, counting it as running; a refused concurrent run does nothing.</summary>
        protected async Task RunAsync(Func<Task> body)
        {
            if (!_allowConcurrentExecutions && Interlocked.CompareExchange(ref _running, 1, 0) != 0)
                return;
            if (_allowConcurrentExecutions)
                Interlocked.Increment(ref _running);
            RaiseCanExecuteChanged();
            try
            {
                var task = body();
                if (task != null)
                    await task;
            }
            finally
            {
                Interlocked.Decrement(ref _running);
                RaiseCanExecuteChanged();
            }
        }

        /// <summary>ICommand.Execute starts the body without waiting; a fault is rethrown on the context it ran in.</summary>
        protected static async void FireAndForget(Func<Task> run) => await run();
    }

    public class MvxAsyncCommand : MvxAsyncCommandBase, IMvxAsyncCommand
    {
        private readonly Func<Task> _execute;
        private readonly Func<bool> _canExecute;

        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute();

        public bool CanExecute() => CanRunNow && (_canExecute == null || _canExecute());

        public void Execute(object parameter) => Execute();

        public void Execute() => FireAndForget(() => ExecuteAsync());

        public Task ExecuteAsync(object parameter = null)
            => CanExecute() ? RunAsync(() => _execute?.Invoke()) : Task.CompletedTask;
    }

    public class MvxAsyncCommand<T> : MvxAsyncCommandBase, IMvxAsyncCommand<T>
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null, bool allowConcurrentExecutions = false)
            : base(allowConcurrentExecutions)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter) => CanExecute(parameter == null ? default : (T)parameter);

        public bool CanExecute(T parameter) => CanRunNow && (_canExecute == null || _canExecute(parameter));

        public void Execute(object parameter) => Execute(parameter == null ? default : (T)parameter);

        public void Execute(T parameter) => FireAndForget(() => ExecuteAsync(parameter));

        public Task ExecuteAsync(T parameter)
            => CanExecute(parameter) ? RunAsync(() => _execute?.Invoke(parameter)) : Task.CompletedTask;
    }
}
