using Bellalin.Mobile.Components.Permissions;

namespace Bellalin.Mobile.Components.Droid.Permissions
{
    /// <summary>
    /// Reads the option's label from the package manager, so it matches the device's language
    /// and Android version.
    /// </summary>
    public class DroidLocationOptionNameProvider : ILocationOptionNameProvider
    {
        public string GetBackgroundLocationOptionName() =>
            Android.App.Application.Context.PackageManager.BackgroundPermissionOptionLabel;
    }
}
