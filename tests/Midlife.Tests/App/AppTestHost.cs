using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Components.Biometrics;
using Bellalin.Mobile.Components.Connectivity;
using Bellalin.Mobile.Components.Crypto;
using Bellalin.Mobile.Components.Crypto.Key;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.Repositories;
using Midlife.Core.Behaviors.Content;
using Midlife.Tests.Data;
using Midlife.Tests.Services;
using MvvmCross.IoC;
using Newtonsoft.Json;

namespace Midlife.Tests.App
{
    /// <summary>
    /// Starts the real Midlife.Core App as Setup does: its assemblies' modules fill the container
    /// and App.Initialize loads app-config.json and registers the app start. The few services that
    /// Android supplies (files, key-value storage, network, device, crypto, biometrics) are given
    /// here, some of them the Data and Services tests' stand-ins.
    /// </summary>
    internal sealed class AppTestHost
    {
        public const string ContentDocument = "App/midlife-content.json";

        public Midlife.Core.App App { get; }

        private AppTestHost(Midlife.Core.App app)
        {
            App = app;
        }

        public static AppTestHost Start()
        {
            AppEngine.Destroy();
            AppContainerProxy.Destroy();
            MvxIoCProvider.Initialize();

            var app = new Midlife.Core.App();
            app.Setup(new CoreAssemblyLoader(), typeof(Midlife.Core.App).Assembly, null);

            var container = AppContainerProxy.Instance.GetInstance<IAppContainer>();
            container.ReplaceRegisteredInstance<IResourceLoader>(new OutputFolderResourceLoader());
            ServicesTestHost.RegisterPlatformStandIns(container);
            container.RegisterInstance<IConnectionChecker>(new TestConnectionChecker());
            container.RegisterInstance<INativeHttpErrorHandler>(new PlainHttpErrorHandler());
            container.RegisterInstance<ICrypto>(new PassThroughCrypto());
            container.RegisterInstance<IBiometricSensor>(new NoBiometricSensor());
            // What the Droid Setup adds to the shared configuration.
            app.SetupPlatformSpecificConfig(configLoader =>
            {
                configLoader.LoadConfiguration<DiagnosticsConfiguration>("app-config.json", Platform.Android, ConfigurationLocation.Local);
                configLoader.LoadConfiguration<FirebaseConfiguration>("app-config.json", Platform.Android, ConfigurationLocation.Local);
                configLoader.LoadConfiguration(new SecurityConfiguration { IsSecure = true });
            });

            app.Initialize();
            return new AppTestHost(app);
        }

        public T Resolve<T>() where T : class => AppContainerProxy.Instance.GetInstance<T>();

        /// <summary>
        /// Reads the test content document the way the content server's response is read, and
        /// stores it as the content behaviour does after a sync.
        /// </summary>
        public async Task<MidlifeContent> StoreContentDocument()
        {
            var json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, ContentDocument));
            var content = JsonConvert.DeserializeObject<MidlifeContentResponse>(json).Content;
            content.RetrievalState = MidlifeContentRetrievalState.Available;
            await Resolve<IBasicRepository<MidlifeContent>>().Update(content);
            return content;
        }

        /// <summary>Finds Midlife.Core (which holds every core part) as the app named "Midlife".</summary>
        private sealed class CoreAssemblyLoader : AssemblyLoader
        {
            private static Assembly Core => typeof(Midlife.Core.App).Assembly;

            public override Assembly LoadAppCoreProject() => Core;

            public override Assembly LoadAppPlatformProject() => Core;

            public override Assembly LoadAppBddSupportProject() => Core;

            protected override AssemblyName[] GetReferencedAssemblies(Assembly assembly) => assembly.GetReferencedAssemblies();

            protected override string GetAppName() => "Midlife";
        }

        /// <summary>
        /// Files (embedded, internal and external alike) come from the test output folder; a file
        /// not copied there, such as app-config.json, is read where the app keeps it:
        /// Midlife.Core/Resources under MIDLIFE_ROOT or above the output folder.
        /// </summary>
        private sealed class OutputFolderResourceLoader : BaseResourceLoader
        {
            private static string PathOf(string name)
            {
                var path = Path.Combine(AppContext.BaseDirectory, name);
                var roots = new List<string> { Environment.GetEnvironmentVariable("MIDLIFE_ROOT") };
                for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
                {
                    roots.Add(dir.FullName);
                }

                foreach (var root in roots.Where(r => !string.IsNullOrEmpty(r) && !File.Exists(path)))
                {
                    var shipped = Path.Combine(root, "Midlife.Core", "Resources", name);
                    path = File.Exists(shipped) ? shipped : path;
                }

                return path;
            }

            public override IList<string> EnumerateEmbeddedTextResources(string folderName) =>
                Directory.EnumerateFiles(PathOf(folderName)).Select(Path.GetFileName).ToList();

            public override IList<string> EnumerateEmbeddedDirectories(string folderName) =>
                Directory.EnumerateDirectories(PathOf(folderName)).Select(Path.GetFileName).ToList();

            public override IList<string> EnumerateInternalFiles() => Directory.EnumerateFiles(AppContext.BaseDirectory).ToList();

            protected override bool CheckPlatformEmbeddedDirectoryExists(string folderName) => Directory.Exists(PathOf(folderName));

            protected override bool CheckPlatformEmbeddedTextResourceExists(string filename) => File.Exists(PathOf(filename));

            protected override string GetPlatformEmbeddedTextResource(string filename) => File.ReadAllText(PathOf(filename));

            protected override string GetInternalFilePath(string filename) => PathOf(filename);

            protected override string GetExternalFilePath(string filename) => PathOf(filename);
        }

        /// <summary>Hands data back as it is: no platform keys exist here.</summary>
        private sealed class PassThroughCrypto : ICrypto
        {
            public EncryptedData Encrypt(string plainText) => new EncryptedData(string.Empty, plainText);
            public Task<EncryptedData> EncryptWithKey(string plainText, SecureKey key) => Task.FromResult(Encrypt(plainText));
            public string Decrypt(EncryptedData encryptedData) => encryptedData.Data;
            public Task<string> DecryptWithKey(EncryptedData encryptedData, SecureKey key) => Task.FromResult(encryptedData.Data);
            public OidcCryptoParameters GenerateOidcParameters() => throw new NotSupportedException();
            public string GenerateSha256Base64Hash(string rawData) => throw new NotSupportedException();
        }

        private sealed class NoBiometricSensor : IBiometricSensor
        {
            public bool HardwarePresent => false;
            public BiometricSensorStatus HardwareStatus => BiometricSensorStatus.NotAvailable;
            public bool UserHasEnrolled => false;
        }
    }
}
