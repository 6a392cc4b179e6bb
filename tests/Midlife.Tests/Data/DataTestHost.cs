/*
 * Builds an Autofac-backed IAppContainer and makes it the global AppContainerProxy instance. It
 * registers the settings that modules read, runs every concrete parameterless IModule found in the
 * assembly holding SqliteDataStore, and then registers the platform pieces. The classes below
 * supply those pieces: a SQLite connection factory over one file, a resource loader over a folder,
 * a connection checker that can be switched, an error handler, and an in-memory key-value store.
 * Because the proxy is static, each CreateContainer call replaces the container used by anything
 * resolving through it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Connectivity;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Components.Data.Sqlite.Connection;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Resource.Loader;
using SQLite;

namespace Midlife.Tests.Data
{
    /// <summary>
    /// Fills a container as the app's setup does (every module of the core assembly), with the
    /// pieces the Android part supplies on a phone given here: the database file, the network state,
    /// the native error handler.
    /// </summary>
    public static class DataTestHost
    {
        public static IAppContainer CreateContainer(string databasePath, TestConnectionChecker connectionChecker = null, bool isStandAloneBuild = false)
        {
            // GetConstructor(Type.EmptyTypes) finds only public parameterless constructors, so
            // modules needing arguments are skipped. Select is lazy, so modules are instantiated
            // only when the overload below loops over them.
            var modules = typeof(SqliteDataStore).Assembly.GetTypes()
                .Where(t => typeof(IModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (IModule)Activator.CreateInstance(t));
            // Security is off and the database name is taken from the path, so both are in place
            // before any module reads them.
            var container = CreateContainer(new InjectionConfiguration { IsStandAloneBuild = isStandAloneBuild }, modules, settings =>
            {
                settings.RegisterInstance(new SecurityConfiguration { IsSecure = false });
                // Only the file name goes here; the directory comes from
                // FileSqliteConnectionFactory.GetConnectionString.
                settings.RegisterInstance(new DatabaseConfiguration { DatabaseFileName = Path.GetFileName(databasePath) });
            });

            container.RegisterInstance<INativeSqliteConnectionFactory>(new FileSqliteConnectionFactory(databasePath));
            // Without a checker from the caller, the container reports itself as connected.
            container.RegisterInstance<IConnectionChecker>(connectionChecker ?? new TestConnectionChecker());
            container.RegisterInstance<INativeHttpErrorHandler>(new PlainHttpErrorHandler());
            return container;
        }

        /// <summary>
        /// A new container made the app's one, holding the injection configuration and the settings
        /// the modules read while they register, then filled by the modules.
        /// </summary>
        public static IAppContainer CreateContainer(InjectionConfiguration injectionConfiguration, IEnumerable<IModule> modules,
            Action<IAppContainer> registerSettings = null)
        {
            var container = new AutofacAppContainer();
            // The old proxy is destroyed before the new one is created, so static resolution
            // reaches this container and not one left by an earlier test.
            AppContainerProxy.Destroy();
            AppContainerProxy.Create(container);
            // Registers the container as IAppContainer so it can be resolved from itself.
            container.RegisterInstance<IAppContainer>(container);
            container.RegisterInstance(injectionConfiguration);
            // Settings run before the modules because modules read them while they register.
            registerSettings?.Invoke(container);
            foreach (var module in modules)
            {
                module.RegisterWithContainer(container, injectionConfiguration);
            }

            return container;
        }

        /// <summary>
        /// The GUID gives every call its own file name; the file itself is not created here.
        /// </summary>
        public static string NewDatabasePath() => Path.Combine(Path.GetTempPath(), "midlife-data-" + Guid.NewGuid() + ".db3");
    }

    /// <summary>
    /// The platform's connection factory, over a database file.
    /// </summary>
    public sealed class FileSqliteConnectionFactory : NativeSqliteConnectionFactory
    {
        private readonly string _path;

        /// <summary>
        /// The base class gets a configuration holding only the file name, while _path keeps the
        /// full location.
        /// </summary>
        public FileSqliteConnectionFactory(string path) : base(new DatabaseConfiguration { DatabaseFileName = Path.GetFileName(path) })
        {
            _path = path;
        }

        /// <summary>
        /// Each call opens a new async connection on the full path; the key is ignored.
        /// </summary>
        public override IAsyncSqlConnection CreateNativeSqliteConnection(string key = null) =>
            new AsyncSqlConnection(new SQLiteAsyncConnection(_path));

        public override bool DoesDatabaseExist() => File.Exists(_path);

        /// <summary>
        /// File.Delete does not throw when the file is already gone.
        /// </summary>
        public override void RecycleDatabase() => File.Delete(_path);

        /// <summary>
        /// Any named database is placed in the same directory as this factory's file.
        /// </summary>
        public override string GetConnectionString(string databaseName) => Path.Combine(Path.GetDirectoryName(_path), databaseName);
    }

    /// <summary>
    /// The platform's resource loader, over a folder.
    /// </summary>
    public sealed class DataFolderResourceLoader : BaseResourceLoader
    {
        private readonly string _folder;

        public DataFolderResourceLoader(string folder)
        {
            _folder = folder;
            // The root folder is created so that enumerating it never fails. Subfolders that are
            // missing still throw.
            Directory.CreateDirectory(folder);
        }

        /// <summary>
        /// Returns bare file names, not full paths, for this call and the other enumerations.
        /// </summary>
        public override IList<string> EnumerateEmbeddedTextResources(string folderName) => Directory.GetFiles(Path.Combine(_folder, folderName)).Select(Path.GetFileName).ToList();

        public override IList<string> EnumerateEmbeddedDirectories(string folderName) => Directory.GetDirectories(Path.Combine(_folder, folderName)).Select(Path.GetFileName).ToList();

        public override IList<string> EnumerateInternalFiles() => Directory.GetFiles(_folder).Select(Path.GetFileName).ToList();

        protected override bool CheckPlatformEmbeddedDirectoryExists(string folderName) => Directory.Exists(Path.Combine(_folder, folderName));

        protected override bool CheckPlatformEmbeddedTextResourceExists(string filename) => File.Exists(Path.Combine(_folder, filename));

        protected override string GetPlatformEmbeddedTextResource(string filename) => File.ReadAllText(Path.Combine(_folder, filename));

        /// <summary>
        /// Internal and external files both resolve to the same folder.
        /// </summary>
        protected override string GetInternalFilePath(string filename) => Path.Combine(_folder, filename);

        protected override string GetExternalFilePath(string filename) => Path.Combine(_folder, filename);
    }

    public sealed class TestConnectionChecker : IConnectionChecker
    {
        /// <summary>
        /// Settable, so a test can report the device as offline.
        /// </summary>
        public bool IsConnected { get; set; } = true;
    }

    public sealed class PlainHttpErrorHandler : INativeHttpErrorHandler
    {
        /// <summary>
        /// Every native error becomes Unknown and keeps the original message and inner exception.
        /// </summary>
        public HttpConnectionException ConvertNativeError(Exception ex) =>
            new HttpConnectionException(HttpConnectionErrorType.Unknown, ex.Message, ex);
    }

    /// <summary>
    /// The platform's key-value store (shared preferences on a phone), in memory.
    /// </summary>
    public sealed class MemoryKeyValueStore : IKeyValueStore
    {
        /// <summary>
        /// Values are boxed, and each getter casts back to its type, so reading a key with the
        /// wrong getter throws InvalidCastException.
        /// </summary>
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Puts always overwrite any existing value and report success.
        /// </summary>
        public bool PutString(string key, string value) { Values[key] = value; return true; }
        public bool PutBool(string key, bool value) { Values[key] = value; return true; }
        public bool PutFloat(string key, float value) { Values[key] = value; return true; }
        public bool PutInt(string key, int value) { Values[key] = value; return true; }
        public bool PutDateTime(string key, DateTime value) { Values[key] = value; return true; }
        public bool PutStringArray(string key, string[] value) { Values[key] = value; return true; }
        /// <summary>
        /// A missing key returns the supplied default.
        /// </summary>
        public string GetString(string key, string defaultValue = null) => Values.TryGetValue(key, out var v) ? (string)v : defaultValue;
        public bool GetBool(string key, bool defaultValue = default) => Values.TryGetValue(key, out var v) ? (bool)v : defaultValue;
        public float GetFloat(string key, float defaultValue = default) => Values.TryGetValue(key, out var v) ? (float)v : defaultValue;
        public int GetInt(string key, int defaultValue = default) => Values.TryGetValue(key, out var v) ? (int)v : defaultValue;
        public DateTime GetDateTime(string key, DateTime defaultValue = default) => Values.TryGetValue(key, out var v) ? (DateTime)v : defaultValue;
        public string[] GetStringArray(string key, string[] defaultValue = null) => Values.TryGetValue(key, out var v) ? (string[])v : defaultValue;
        /// <summary>
        /// Returns false when the key was not present.
        /// </summary>
        public bool Remove(string key) => Values.Remove(key);
        public bool RemoveAll() { Values.Clear(); return true; }
        public bool ContainsKey(string key) => Values.ContainsKey(key);
    }
}
