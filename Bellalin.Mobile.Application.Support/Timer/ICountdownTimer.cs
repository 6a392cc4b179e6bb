/*
 * Timer that counts down a duration, calling an async completion action and an optional async
 * action each interval, which defaults to 1000 milliseconds.
 */
using System;
using System.Threading.Tasks;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public interface ICountdownTimer : ITimer
    {
        void Start(
            int durationMilliseconds,
            Func<Task> countdownCompleteAction,
            int intervalMilliseconds = 1000,
            Func<Task> tickAction = null);
    }
}
