/*
 * Sets up the application at launch. Initialize registers AppStart as the custom start and
 * initializes the chart component with a license key. LoadAppConfiguration gives the loader
 * several sections read from one internal JSON file, plus crypto and key-generation settings built
 * from the constants above. Startup initializes the analytics tracker taken from the container. A
 * platform layer can pass an extra configuration callback through SetupPlatformSpecificConfig, and
 * LoadAppConfiguration runs it after the shared sections, so the callback must be set before
 * configuration is loaded to have any effect.
 */
using Bellalin.Mobile.Application.Support.Analytics;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Models.Crypto;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Mvx.App;
using Bellalin.Mobile.Components.Charts;
using Midlife.Core.Models;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace Midlife.Core
{
    [ExcludeFromCodeCoverage]
    public class App : BaseMvxApplication
    {
        private const string InitialVector = "<initial-vector>";
        private const int KeyDerivationRounds = 2;
        private const string Password = "<password>";
        private const string Salt = "<salt>";
        private const string AppConfigurationSource = "app-config.json";
        private const ConfigurationLocation ConfigLocation = ConfigurationLocation.Internal;

        /// <summary>
        /// Holds the callback until LoadAppConfiguration runs. It stays null when no platform
        /// supplies one, and the null-conditional invoke then skips it.
        /// </summary>
        private Action<IConfigurationLoader> _platformSpecificConfig;

        public override void Initialize()
        {
            base.Initialize();
            RegisterCustomAppStart<AppStart>();
            ChartComponent.Initialize(StringResources.LicenseKeyStrings.SyncfusionLicenseKey);
        }

        public override void SetupPlatformSpecificConfig(Action<IConfigurationLoader> platformSpecificConfig) =>
            _platformSpecificConfig = platformSpecificConfig;

        protected override void LoadAppConfiguration(IConfigurationLoader configLoader)
        {
            configLoader.LoadConfiguration<AppConfiguration>(AppConfigurationSource, ConfigLocation);
            configLoader.LoadConfiguration<ServerConfiguration>(AppConfigurationSource, ConfigLocation);
            configLoader.LoadConfiguration<DatabaseConfiguration>(AppConfigurationSource, ConfigLocation);
            // The crypto and key-generation sections are built in code from the constants rather
            // than read from the JSON file like the other sections.
            configLoader.LoadConfiguration(new CryptoConfiguration(CryptoAlgorithm.AES, InitialVector));
            configLoader.LoadConfiguration<QualtricsConfiguration>(AppConfigurationSource, ConfigLocation);
            configLoader.LoadConfiguration<AnalyticsConfiguration>(AppConfigurationSource, ConfigLocation);
            configLoader.LoadConfiguration<SessionConfiguration>(AppConfigurationSource, ConfigLocation);
            var keyGenerationConfiguration = new KeyGenerationConfiguration(Salt, Password, CryptoHashAlgorithm.SHA1, KeyDerivationRounds);
            configLoader.LoadConfiguration(keyGenerationConfiguration);

            // Runs last, so the platform callback adds its configuration after every shared
            // section has been loaded.
            _platformSpecificConfig?.Invoke(configLoader);
        }

        public override Task Startup()
        {
            base.Startup();

            // The tracker is resolved and initialized synchronously, and the returned task is
            // already complete.
            var analyticsTracker = AppContainerProxy.Instance.GetInstance<IAnalyticsTracker>();
            analyticsTracker.Initialize();

            return Task.CompletedTask;
        }
    }
}
