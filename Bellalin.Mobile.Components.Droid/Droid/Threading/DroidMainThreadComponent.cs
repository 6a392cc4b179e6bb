/*
 * Posts actions to the Android main looper through a new Handler. The action runs later, even when
 * called on the main thread, and a null action is ignored.
 */
using System;
using Android.OS;
using Bellalin.Mobile.Components.Threading;

namespace Bellalin.Mobile.Components.Droid.Threading
{
    public class DroidMainThreadComponent : IMainThreadComponent
    {
        public void RunOnMainThread(Action action)
        {
            if (action != null)
            {
                var handler = new Handler(Looper.MainLooper);
                handler.Post(action);
            }
        }
    }
}
