using System.IO;
using Bellalin.Mobile.Components.Resource.Writer;

namespace Bellalin.Mobile.Components.Droid.Writer
{
    public class DroidResourceWriter : BaseResourceWriter
    {
        public override string GetExternalDirectoryPath(string directoryName)
        {
            var context = Android.App.Application.Context;
            // GetExternalFilesDir can return null when external storage is unavailable, and
            // Path.Combine throws on that null.
            var deviceDirectory = context.GetExternalFilesDir(null)?.AbsolutePath;
            return Path.Combine(deviceDirectory, directoryName);
        }

        public override string GetInternalFilePath(string filename)
        {
            var context = Android.App.Application.Context;
            return Path.Combine(context.FilesDir.ToString(), filename);
        }

        public override string GetInternalDirectoryPath()
        {
            var context = Android.App.Application.Context;
            // This returns the external files directory, the same base used by
            // GetExternalDirectoryPath, and the internal files directory where that is unavailable.
            return context.GetExternalFilesDir(null)?.AbsolutePath ?? context.FilesDir.AbsolutePath;
        }
    }
}
