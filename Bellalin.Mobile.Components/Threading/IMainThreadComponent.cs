using System;

namespace Bellalin.Mobile.Components.Threading
{
    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public interface IMainThreadComponent
    {
        void RunOnMainThread(Action action);
    }
}
