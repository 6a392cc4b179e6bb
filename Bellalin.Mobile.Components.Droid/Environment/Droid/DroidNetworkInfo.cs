/*
 * Reports the cellular carrier name from the DeviceInfo plugin.
 */
using Plugin.DeviceInfo;

namespace Bellalin.Mobile.Components.Environment.Droid
{
    public class DroidNetworkInfo : INetworkInfo
    {
        public string CarrierName => CrossDevice.Network.CellularNetworkCarrier;
    }
}
