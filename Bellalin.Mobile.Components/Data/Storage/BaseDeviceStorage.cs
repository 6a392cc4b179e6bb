/*
 * Implements device storage on top of two platform hooks: a storage-availability check and a
 * mapping from a file name to a full internal path. Each file method resolves the path through
 * that hook and then writes, reads or deletes with System.IO.File, so a subclass decides only
 * where files live.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Bellalin.Mobile.Components.Data.Storage
{
    /// <summary>
    /// Platforms, such as Android, do not have a cross-platform way to return the required information.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public abstract class BaseDeviceStorage : IDeviceStorage
    {
        protected abstract bool IsPlatformStorageAvailable(StorageType storageType, int storageRequiredMb);
        protected abstract string GetInternalStoragePath(string filename);

        public bool IsSufficientStorageAvailable(StorageType storageType, int storageRequiredMb)
        {
            return IsPlatformStorageAvailable(storageType, storageRequiredMb);
        }

        public string StoreInternalFile(string filename, byte[] bytes)
        {
            var path = GetInternalStoragePath(filename);
            // WriteAllBytes creates the file or overwrites an existing one.
            File.WriteAllBytes(path, bytes);

            return path;
        }

        public byte[] RetrieveInternalFile(string filename)
        {
            return File.ReadAllBytes(GetInternalStoragePath(filename));
        }

        public void DeleteInternalFile(string filename)
        {
            var filePath = GetInternalStoragePath(filename);
            // File.Delete does not throw when the file is absent, but it does throw when the
            // containing directory is missing.
            File.Delete(filePath);
        }
    }
}
