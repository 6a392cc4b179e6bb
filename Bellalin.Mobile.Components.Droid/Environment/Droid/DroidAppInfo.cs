/*
 * Reports the app version from the DeviceInfo plugin, and the package name and display label from
 * the Android application context.
 */
using Plugin.DeviceInfo;

namespace Bellalin.Mobile.Components.Environment.Droid
{
    public class DroidAppInfo : IAppInfo
    {
        public string AppVersion => CrossDevice.App.Version;

        public string AppId => AppContext.PackageName;
        
        public string AppName => 
            (string)AppContext.ApplicationInfo.LoadLabel(AppContext.PackageManager);

        private Android.Content.Context AppContext => Android.App.Application.Context;
    }
}
