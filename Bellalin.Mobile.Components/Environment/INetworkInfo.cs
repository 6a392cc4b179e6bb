/*
 * Exposes the name of the device's mobile network carrier.
 */
namespace Bellalin.Mobile.Components.Environment
{
    public interface INetworkInfo
    {
        string CarrierName { get; }
    }
}
