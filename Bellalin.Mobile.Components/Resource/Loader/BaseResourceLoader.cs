/*
 * Base for platform resource loaders. Each non-abstract public method rejects a null or empty
 * name, then calls an abstract hook that resolves the platform location. Embedded resources and
 * directories are handled entirely by subclasses. Internal and external files are read through
 * System.IO along one shared path, which turns a missing file into a ResourceLoaderException.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Exception = Bellalin.Mobile.Application.Support.Error.Exception;

namespace Bellalin.Mobile.Components.Resource.Loader
{
    [ExcludeFromCodeCoverage]
    public abstract class BaseResourceLoader : IResourceLoader
    {
        public string GetEmbeddedTextResource(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            return GetPlatformEmbeddedTextResource(filename);
        }

        public bool CheckEmbeddedTextResourceExists(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            return CheckPlatformEmbeddedTextResourceExists(filename);
        }

        public bool CheckEmbeddedDirectoryExists(string folderName)
        {
            Exception.Throw.IfNullOrEmpty(folderName, nameof(folderName));

            return CheckPlatformEmbeddedDirectoryExists(folderName);
        }

        public bool CheckInternalFileExists(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            // Existence checks return false for a missing file rather than throwing; File.Exists
            // also returns false for a path it cannot access.
            string fullPath = GetInternalFilePath(filename);
            return File.Exists(fullPath);
        }

        public string GetInternalFile(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            string fullPath = GetInternalFilePath(filename);
            return ReadFileContents(fullPath);
        }

        public string GetExternalFile(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            string fullPath = GetExternalFilePath(filename);
            return ReadFileContents(fullPath);
        }

        /// <summary>
        /// The caller owns the returned stream and must dispose of it.
        /// </summary>
        public Stream GetExternalFileStream(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            Stream fileStream;
            string fullPath = GetExternalFilePath(filename);
            try
            {
                fileStream = File.OpenRead(fullPath);
            }
            catch (FileNotFoundException ex)
            {
                string errorMessage = "Unable to find file at " + fullPath;
                throw new ResourceLoaderException(errorMessage + " - see inner exception message for details.", ex);
            }

            return fileStream;
        }

        public bool CheckExternalFileExists(string filename)
        {
            Exception.Throw.IfNullOrEmpty(filename, nameof(filename));

            string fullPath = GetExternalFilePath(filename);
            return File.Exists(fullPath);
        }

        /// <summary>
        /// GetInternalFile and GetExternalFile both read through this method, so they report a
        /// missing file the same way, with the full path in the message; the whole file is read as
        /// text in one call.
        /// </summary>
        private string ReadFileContents(string filePath)
        {
            string contents;
            try
            {
                contents = File.ReadAllText(filePath);
            }
            catch (FileNotFoundException ex)
            {
                string errorMessage = "Unable to find file at " + filePath;
                throw new ResourceLoaderException(errorMessage + " - see inner exception message for details.", ex);
            }

            return contents;
        }
        
        /// <summary>
        /// The enumeration methods are abstract and public, so no null or empty check runs before
        /// subclasses receive the folder name.
        /// </summary>
        public abstract IList<string> EnumerateEmbeddedTextResources(string folderName);

        public abstract IList<string> EnumerateEmbeddedDirectories(string folderName);

        public abstract IList<string> EnumerateInternalFiles();

        protected abstract bool CheckPlatformEmbeddedDirectoryExists(string folderName);

        protected abstract bool CheckPlatformEmbeddedTextResourceExists(string filename);

        protected abstract string GetPlatformEmbeddedTextResource(string filename);

        /// <summary>
        /// Subclasses map a bare file name to a full path, and the base class uses that result for
        /// both existence checks and reads.
        /// </summary>
        protected abstract string GetInternalFilePath(string filename);

        protected abstract string GetExternalFilePath(string filename);
    }
}
