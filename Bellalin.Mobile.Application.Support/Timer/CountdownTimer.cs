/*
 * Counts down a duration in fixed steps, reusing the base Timer's running flag, token source and
 * Stop. It runs an optional tick callback at each step and a completion callback at the end.
 * Starting while running stops the earlier countdown first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public class CountdownTimer : Timer, ICountdownTimer
    {
        public void Start(int durationMilliseconds, Func<Task> countdownCompleteAction, int intervalMilliseconds = 1000, Func<Task> tickAction = null)
        {
            if (IsRunning)
            {
                Stop();
            }

            CancellationTokenSource = new CancellationTokenSource();
            IsRunning = true;
            
            // Logs only when the task ends cancelled, which happens when Stop cancels the token
            // during a delay. Finishing normally after completion logs nothing.
            RunTimer(durationMilliseconds, CancellationTokenSource.Token, countdownCompleteAction, intervalMilliseconds, tickAction)
                .ContinueWith(t => Logger.Log("Timer task cancelled"),TaskContinuationOptions.OnlyOnCanceled);
        }

        private async Task RunTimer(
            int durationMilliseconds,
            CancellationToken cancellationToken,
            Func<Task> countdownCompleteAction,
            int intervalMilliseconds,
            Func<Task> tickAction = null)
        {
            while (IsRunning)
            {
                await Task.Delay(intervalMilliseconds, cancellationToken);
                
                // Example: 2500 ms in 1000 ms steps leaves 1500 and then 500, each firing
                // tickAction. The next step leaves -500, which fires completion after 3000 ms, and
                // that step never ticks.
                durationMilliseconds -= intervalMilliseconds;

                if (durationMilliseconds > 0 && tickAction != null)
                {
                    await tickAction();
                }

                if (durationMilliseconds <= 0)
                {
                    if (countdownCompleteAction != null)
                    {
                        await countdownCompleteAction();
                    }

                    Stop();
                }
            }
        }
    }
}
