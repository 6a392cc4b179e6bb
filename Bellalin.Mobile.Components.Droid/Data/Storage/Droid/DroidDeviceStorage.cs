/*
 * Answers free-space checks for internal data or external storage and maps file names into the
 * app's private files folder.
 */
using Android.OS;
using Java.IO;

namespace Bellalin.Mobile.Components.Data.Storage.Droid
{
    public class DroidDeviceStorage : BaseDeviceStorage
    {
        protected override bool IsPlatformStorageAvailable(StorageType storageType, int storageRequiredMb)
        {
            var storageFile = storageType == StorageType.Internal ? global::Android.OS.Environment.DataDirectory : global::Android.OS.Environment.ExternalStorageDirectory;
            var storageDetails = new StatFs(storageFile.Path);

            // Available storage space in megabytes
            var availableStorageMb = ((storageDetails.BlockSizeLong * storageDetails.AvailableBlocksLong) / 1048576);

            // Integer division truncates, so with 1.9 MB free availableStorageMb is 1 and a 2 MB
            // request returns false, while a request of 0 always passes.
            return storageRequiredMb <= availableStorageMb;
        }

        protected override string GetInternalStoragePath(string filename)
        {
            return new File(Android.App.Application.Context.FilesDir, filename).Path;
        }
    }
}
