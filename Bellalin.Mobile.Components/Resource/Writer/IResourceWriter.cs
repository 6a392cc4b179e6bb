namespace Bellalin.Mobile.Components.Resource.Writer
{
    /// <summary>
    /// Writes files to the app's internal and external storage.
    /// </summary>
    public interface IResourceWriter
    {
        string GetInternalFilePath(string filename);

        void WriteInternalFile(string filename, string data);

        void WriteExternalFile(string filename, string data);

        void RemoveInternalFile(string filename);

        string GetExternalDirectoryPath(string directoryName);

        string GetInternalDirectoryPath();
    }
}
