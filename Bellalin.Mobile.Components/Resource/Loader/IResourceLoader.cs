using System.Collections.Generic;
using System.IO;

namespace Bellalin.Mobile.Components.Resource.Loader
{
    /// <summary>
    /// Reads text shipped with the app (embedded) and files in the app's internal and external storage.
    /// </summary>
    public interface IResourceLoader
    {
        string GetEmbeddedTextResource(string filename);

        bool CheckEmbeddedTextResourceExists(string filename);

        bool CheckEmbeddedDirectoryExists(string folderName);

        bool CheckInternalFileExists(string filename);

        string GetInternalFile(string filename);

        string GetExternalFile(string filename);

        Stream GetExternalFileStream(string filename);

        bool CheckExternalFileExists(string filename);

        IList<string> EnumerateEmbeddedTextResources(string folderName);

        IList<string> EnumerateEmbeddedDirectories(string folderName);

        IList<string> EnumerateInternalFiles();
    }
}
