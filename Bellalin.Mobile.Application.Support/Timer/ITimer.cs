/*
 * Basic timer contract: start with an interval and an action, repeating by default, and stop.
 */
using System;

namespace Bellalin.Mobile.Application.Support.Timer
{
    public interface ITimer
    {
        bool IsRunning { get; }

        void Start(int intervalMilliseconds, Action timerEventAction, bool repeating = true);

        void Stop();
    }
}
