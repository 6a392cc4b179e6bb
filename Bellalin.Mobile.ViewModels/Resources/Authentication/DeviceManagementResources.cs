namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    /// <summary>
    /// Texts of the trusted-device removal screen.
    /// </summary>
    public class DeviceManagementResources : IDeviceManagementResources
    {
        public string RemoveDevice => DeviceManagementStringResources.RemoveDevice;

        public string RemoveDeviceInfo => DeviceManagementStringResources.RemoveDeviceInfo;
    }
}
