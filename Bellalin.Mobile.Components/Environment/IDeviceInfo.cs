/*
 * Read-only facts about the device. The OS version is exposed both as a string and as separate
 * major and minor numbers for comparisons, and Platform comes from the shared models namespace.
 */
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.Components.Environment
{
    /// <summary>
    /// Facts about the device the app runs on.
    /// </summary>
    public interface IDeviceInfo
    {
        string DeviceManufacturer { get; }

        string DeviceModel { get; }

        string DeviceName { get; }

        Platform Platform { get; }

        bool IsSimulator { get; }

        BatteryStatus BatteryStatus { get; }

        DeviceIdiom DeviceIdiom { get; }

        string OsVersion { get; }

        int OsMajorVersion { get; }

        int OsMinorVersion { get; }

        string TrustedDeviceId { get; }
    }
}
