/*
 * Label and information text for removing a device.
 */
namespace Bellalin.Mobile.ViewModels.Resources.Authentication
{
    public interface IDeviceManagementResources
    {
        string RemoveDevice { get; }
        string RemoveDeviceInfo { get; }
    }
}
