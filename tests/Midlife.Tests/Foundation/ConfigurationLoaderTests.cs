/*
 * Loads typed sections from a json file written to a fresh temp folder, checks that they land in a
 * container, and checks that bad section names, platforms or instance types fail with
 * ConfigurationLoadingException. xUnit builds a new instance for each test, so the constructor
 * writes the file and Dispose deletes the whole folder for every test. The loader reads through a
 * resource loader pointed at that folder and registers what it loads in the instance's own
 * container.
 */
using System;
using System.IO;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Mvx;
using Bellalin.Mobile.Models;
using Midlife.Tests.Data;
using Xunit;

namespace Midlife.Tests.Foundation
{
    public class ConfigurationLoaderTests : IDisposable
    {
        private const string ConfigFile = "app-config.json";
        /// <summary>
        /// A GUID-named folder per test instance keeps each test's file and container apart from
        /// the others.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "midlife-config-" + Guid.NewGuid());
        private readonly AutofacAppContainer _container = new AutofacAppContainer();
        private readonly ConfigurationLoader _loader;

        public ConfigurationLoaderTests()
        {
            Directory.CreateDirectory(_folder);
            // Top-level keys match type names, and FirebaseConfiguration sits under a Droid
            // object, which the platform overload is expected to find.
            File.WriteAllText(Path.Combine(_folder, ConfigFile), @"{
  ""ServerConfiguration"": { ""BaseUrl"": ""http://127.0.0.1:8080/"", ""ContentBaseUrl"": ""http://127.0.0.1:8081/"",
                            ""Api"": { ""ContentRetrievalPath"": ""content/midlife.json"", ""DefaultTimeoutSeconds"": 12 } },
  ""SessionConfiguration"": { ""CustomerSessionTimeoutMilliseconds"": 300000 },
  ""Droid"": { ""FirebaseConfiguration"": { ""AppId"": ""app-id"", ""DefaultSenderId"": ""sender"" } }
}");
            _loader = new ConfigurationLoader(new DataFolderResourceLoader(_folder), _container);
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void LoadsATypedSectionIntoTheContainer()
        {
            // Without a section name, ServerConfiguration is read from the key of its type name;
            // with Platform.Android, FirebaseConfiguration is read from inside the Droid object.
            _loader.LoadConfiguration<ServerConfiguration>(ConfigFile, ConfigurationLocation.Internal);
            _loader.LoadConfiguration<FirebaseConfiguration>(ConfigFile, Platform.Android, ConfigurationLocation.Internal);

            var server = _container.Resolve<ServerConfiguration>();
            Assert.Equal("http://127.0.0.1:8081/", server.ContentBaseUrl);
            Assert.Equal("content/midlife.json", server.Api.ContentRetrievalPath);
            Assert.Equal(12, server.Api.DefaultTimeoutSeconds);
            Assert.Equal("sender", _container.Resolve<FirebaseConfiguration>().DefaultSenderId);
        }

        [Fact]
        public void MissingSectionOrPlatformIsAConfigurationError()
        {
            // SessionConfiguration is in the file, but not under NoSuchSection, so the given name
            // alone decides the lookup and a miss throws.
            Assert.Throws<ConfigurationLoadingException>(() =>
                _loader.LoadConfiguration<SessionConfiguration>(ConfigFile, "NoSuchSection", ConfigurationLocation.Internal));
            // Platform.Unknown has no section in the file; the CanResolve check that follows shows
            // that a failed load registers nothing.
            Assert.Throws<ConfigurationLoadingException>(() =>
                _loader.LoadConfiguration<FirebaseConfiguration>(ConfigFile, Platform.Unknown, ConfigurationLocation.Internal));
            Assert.False(_container.CanResolve<FirebaseConfiguration>());
        }

        [Fact]
        public void InstanceOfTheWrongTypeIsRejected()
        {
            // This overload takes a target type and an instance, and an instance that is not of
            // that type is expected to be rejected.
            Assert.Throws<ConfigurationLoadingException>(() =>
                _loader.LoadConfiguration(typeof(ServerConfiguration), new SessionConfiguration()));
        }
    }
}
