/*
 * Selects whether IDeviceStorage checks internal or external storage space.
 */
namespace Bellalin.Mobile.Components.Data.Storage
{
    public enum StorageType
    {
        Internal,
        External
    }
}
