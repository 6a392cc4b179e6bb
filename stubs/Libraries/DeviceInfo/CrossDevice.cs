// Stand-in for the Plugin.DeviceInfo namespace of the device-info plugin (not served here): the members
// that the Android components read. Values come from the running .NET process; there is no carrier.
using System;
using System.Reflection;

namespace Plugin.DeviceInfo
{
    public static class CrossDevice
    {
        public static DeviceValues Device { get; } = new DeviceValues();

        public static AppValues App { get; } = new AppValues();

        public static NetworkValues Network { get; } = new NetworkValues();
    }

    public class DeviceValues
    {
        public string Manufacturer => "unknown";

        public string Model => System.Environment.MachineName;

        public bool IsSimulator => true;
    }

    public class AppValues
    {
        public string Version =>
            (Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0)).ToString();

        public bool IsBackgrounded { get; set; }
    }

    public class NetworkValues
    {
        public string CellularNetworkCarrier => null;
    }
}
