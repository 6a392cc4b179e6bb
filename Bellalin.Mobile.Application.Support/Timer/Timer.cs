/*
 * Runs an action after a fixed interval, once or repeatedly, on an async loop that checks
 * IsRunning and waits on a cancellation token. Start replaces any running loop with a new token
 * source. Stop clears the flag and cancels the token, which ends a pending delay with a cancelled
 * task that the Start continuation logs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public class Timer : ITimer, IDisposable
    {
        public bool IsRunning { get; protected set; }
        protected CancellationTokenSource CancellationTokenSource { get; set; }

        public void Start(int intervalMilliseconds, Action timerEventAction, bool repeating = true)
        {
            if (IsRunning)
            {
                Stop();
            }

            CancellationTokenSource = new CancellationTokenSource();
            IsRunning = true;
            
            RunTimer(intervalMilliseconds, CancellationTokenSource.Token, timerEventAction, repeating)
                .ContinueWith(t => Logger.Log("Timer task cancelled"),TaskContinuationOptions.OnlyOnCanceled);
        }

        public void Stop()
        {
            IsRunning = false;
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Cancel();
                CancellationTokenSource = null;
            }
        }

        public void Dispose()
        {
            if (CancellationTokenSource != null)
            {
                CancellationTokenSource.Dispose();
            }
        }

        private async Task RunTimer(int interval, CancellationToken token, Action action, bool repeating)
        {
            while (IsRunning)
            {
                await Task.Delay(interval, token);
                // This is checked again because Stop may be called after the delay finishes but
                // before this point, and the action must then not run.
                if (IsRunning)
                {
                    action();
                }

                // For a one-shot timer, Stop ends the loop after the first action.
                if (!repeating)
                {
                    Stop();
                }
            }
        }
    }
}
