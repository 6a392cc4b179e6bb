/*
 * Reports whether the app is backgrounded, via the DeviceInfo plugin.
 */
using Plugin.DeviceInfo;

namespace Bellalin.Mobile.Components.Environment.Droid
{
    public class DroidAppState : IAppState
    {
        public bool IsInBackground => CrossDevice.App.IsBackgrounded;
    }
}
