/*
 * Reads bundled APK assets and locates app files for the shared resource loader. Asset listing,
 * opening and existence checks all go through one AssetManager, which is fetched lazily from the
 * application context on first use. Internal and external file paths are built from the app's
 * files folders. Listed names are classed only by a dot: an entry containing '.' counts as a text
 * resource, and one without counts as a directory.
 */
using Android.Content.Res;
using Android.App;

using Bellalin.Mobile.Components.Resource.Loader;

using System.Collections.Generic;
using System.Linq;
using System.IO;
using System;

namespace Bellalin.Mobile.Components.Resource.Droid.Loader
{
    public class DroidResourceLoader : BaseResourceLoader
    {
        private const char FileExtensionIndicator = '.';
        /// <summary>
        /// Created in the constructor but evaluated only on first use, so constructing the loader
        /// does not touch the application context.
        /// </summary>
        private readonly Lazy<AssetManager> _assetManager;

        /// <summary>
        /// Example: if "config" lists "app.json" and "themes", text resources are ["app.json"] and
        /// directories are ["themes"]; a folder named "v1.2" would be listed as text.
        /// </summary>
        public override IList<string> EnumerateEmbeddedTextResources(string folderName)
        {
            return _assetManager.Value.List(folderName).Where(fl => fl.Contains(FileExtensionIndicator)).ToList();
        }

        public override IList<string> EnumerateEmbeddedDirectories(string folderName)
        {
            return _assetManager.Value.List(folderName).Where(fl => !fl.Contains(FileExtensionIndicator)).ToList();
        }

        /// <summary>
        /// Returns the full paths of files directly in FilesDir; subfolders are neither returned
        /// nor searched.
        /// </summary>
        public override IList<string> EnumerateInternalFiles()
        {
            Android.Content.Context context = Android.App.Application.Context;
            return Directory.EnumerateFiles(context.FilesDir.ToString()).ToList();
        }

        /// <summary>
        /// Returns null if the asset stream is null. A missing asset's FileNotFoundException is
        /// rethrown as ResourceLoaderException with the name in the message, and other exceptions
        /// pass through unchanged.
        /// </summary>
        protected override string GetPlatformEmbeddedTextResource(string filename)
        {
            string text = null;
            try
            {
                using (var assetStream = _assetManager.Value.Open(filename))
                {
                    if (assetStream != null)
                    {
                        using (var assetStreamReader = new StreamReader(assetStream))
                        {
                            text = assetStreamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                var message = "Unable to find file: " + filename + " - see inner exception message for details";
                throw new ResourceLoaderException(message, ex);
            }
            return text;
        }

        /// <summary>
        /// If the external files folder is unavailable, dirPath is null and Path.Combine throws
        /// ArgumentNullException.
        /// </summary>
        protected override string GetExternalFilePath(string filename)
        {
            Android.Content.Context context = Android.App.Application.Context;
            var dirPath = context.GetExternalFilesDir(null)?.AbsolutePath;
            return Path.Combine(dirPath, filename);
        }

        protected override string GetInternalFilePath(string filename)
        {
            Android.Content.Context context = Android.App.Application.Context;
            return Path.Combine(context.FilesDir.ToString(), filename);
        }

        /// <summary>
        /// Assets can only be checked by listing a folder, so the path is split at its last
        /// separator: "config/app.json" lists "config" and looks for "app.json". With no separator,
        /// or one only at index 0, the root listing is searched for the whole string. The directory
        /// check below works the same way.
        /// </summary>
        protected override bool CheckPlatformEmbeddedTextResourceExists(string filename)
        {
            var exists = false;
            int lastIndex = filename.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastIndex > 0)
            {
                string directoryPath = filename.Substring(0, lastIndex);
                string fileName = filename.Substring(lastIndex + 1);
                exists = _assetManager.Value.List(directoryPath).ToList().Contains(fileName);
            }
            else
            {
                exists = _assetManager.Value.List(string.Empty).ToList().Contains(filename);
            }
            return exists;
        }

        protected override bool CheckPlatformEmbeddedDirectoryExists(string folderName)
        {
            var exists = false;
            int lastIndex = folderName.LastIndexOf(Path.DirectorySeparatorChar);
            if (lastIndex > 0)
            {
                string directoryPath = folderName.Substring(0, lastIndex);
                string directoryName = folderName.Substring(lastIndex + 1);
                exists = _assetManager.Value.List(directoryPath).ToList().Contains(directoryName);
            }
            else
            {
                exists = _assetManager.Value.List(string.Empty).ToList().Contains(folderName);
            }
            return exists;
        }

        public DroidResourceLoader()
        {
            _assetManager = new Lazy<AssetManager>(() => Android.App.Application.Context.Assets);
        }

    }
}
