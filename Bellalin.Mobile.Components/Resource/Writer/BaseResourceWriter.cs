/*
 * Base for platform resource writers that resolves paths through abstract hooks, then writes or
 * deletes text files with System.IO; only external writes create the target folder.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace Bellalin.Mobile.Components.Resource.Writer
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseResourceWriter : IResourceWriter
    {
        public abstract string GetInternalFilePath(string filename);

        /// <summary>
        /// Internal writes assume the folder already exists and overwrite any existing file.
        /// </summary>
        public void WriteInternalFile(string filename, string data)
        {
            string fullPath = GetInternalFilePath(filename);
            File.WriteAllText(fullPath, data);
        }

        public void WriteExternalFile(string filename, string data)
        {
            // The external path hook is given the file name, and the folder part of its result is
            // created if absent, so nested external paths work on the first write.
            string fullPath = GetExternalDirectoryPath(filename);
            string directoryPath = Path.GetDirectoryName(fullPath);

            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            File.WriteAllText(fullPath, data);
        }

        public void RemoveInternalFile(string filename)
        {
            string fullPath = GetInternalFilePath(filename);
            File.Delete(fullPath);
        }

        public abstract string GetExternalDirectoryPath(string directoryName);

        public abstract string GetInternalDirectoryPath();
    }
}
