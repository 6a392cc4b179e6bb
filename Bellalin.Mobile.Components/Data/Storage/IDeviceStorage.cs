namespace Bellalin.Mobile.Components.Data.Storage
{
    /// <summary>
    /// Files kept in the app's own storage.
    /// </summary>
    public interface IDeviceStorage
    {
        bool IsSufficientStorageAvailable(StorageType storageType, int storageRequiredMb);

        string StoreInternalFile(string filename, byte[] bytes);

        byte[] RetrieveInternalFile(string filename);

        void DeleteInternalFile(string filename);
    }
}
