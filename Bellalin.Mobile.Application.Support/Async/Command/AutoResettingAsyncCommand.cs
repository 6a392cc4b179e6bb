/*
 * Adds a timed reset to OnceOnly async commands. Each ExecuteAsync starts the base execution
 * without awaiting it, then schedules ResetExecution(OnceOnly) after the timeout. Calls within
 * that window are skipped, and the command accepts a call again afterwards. The returned task is
 * already complete, so it reflects neither when the delegate ends nor whether it failed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Async.Command
{
    public class AutoResettingAsyncCommand : AsyncCommand
    {
        private readonly int _autoResetTimeoutMs;

        public AutoResettingAsyncCommand(Func<Task> toExecute, int autoResetTimeoutMs = 1000, string analyticsName = null, IDictionary<string, object> analyticsContext = null) : base(toExecute, AsyncCommandExecution.OnceOnly, analyticsName, analyticsContext)
        {
            _autoResetTimeoutMs = autoResetTimeoutMs;
        }

        public override Task ExecuteAsync(object parameter = null)
        {
            // Not awaited. With the default 1000 ms, a call at 0 runs, and a call at 500 ms finds
            // the flag set and is skipped. The reset is queued at about 1000 ms but still waits
            // for a running delegate to release the semaphore.
            base.ExecuteAsync(parameter).ConfigureAwait(false);

            AutoResetExecution();

            return Task.CompletedTask;
        }

        private void AutoResetExecution() => Task.Delay(_autoResetTimeoutMs).ContinueWith(_ =>
        {
            ResetExecution(AsyncCommandExecution.OnceOnly);
            return Task.CompletedTask;
        });
    }

    public class AutoResettingAsyncCommand<T> : AsyncCommand<T>
    {
        private readonly int _autoResetTimeoutMs;

        public AutoResettingAsyncCommand(Func<T, Task> toExecute, int autoResetTimeoutMs = 1000, string analyticsName = null, IDictionary<string, object> analyticsContext = null) : base(toExecute, AsyncCommandExecution.OnceOnly, analyticsName, analyticsContext)
        {
            _autoResetTimeoutMs = autoResetTimeoutMs;
        }

        public override Task ExecuteAsync(T parameter)
        {
            base.ExecuteAsync(parameter).ConfigureAwait(false);

            AutoResetExecution();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Same timed reset as the non-generic class; every call schedules its own reset, so calls
        /// less than the timeout apart each add one.
        /// </summary>
        private void AutoResetExecution() => Task.Delay(_autoResetTimeoutMs).ContinueWith(_ =>
        {
            ResetExecution(AsyncCommandExecution.OnceOnly);
            return Task.CompletedTask;
        });
    }
}
