/*
 * Checks the Android resource loader in two ways. First it reads the app's config file from the
 * external files directory into the container. Then it finds embedded resources in an Assets
 * folder that sits beside a resources directory the host is told about. The constructor starts a
 * new Android application over a new data directory, and because xUnit builds a new instance for
 * each test, this happens before each test.
 */
using System;
using System.IO;
using Android.Hosting;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Mvx;
using Bellalin.Mobile.Components.Resource.Loader;
using Xunit;
using ResourceModule = Bellalin.Mobile.Components.Resource.Droid.Injection.Module.Module;

namespace Midlife.Tests.Droid
{
    public class DroidResourceLoaderTests
    {
        public DroidResourceLoaderTests() => DroidTestHost.StartAndroid();

        [Fact]
        public void TheAppsConfigFileIsReadFromTheExternalFilesDirectory()
        {
            var container = DroidTestHost.CreateContainer(new ResourceModule());
            var externalFiles = Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath;
            File.WriteAllText(Path.Combine(externalFiles, "app-config.json"),
                              "{ \"ServerConfiguration\": { \"ContentBaseUrl\": \"http://127.0.0.1:5080\" } }");

            // The configuration loader reads the file through the resource loader and registers
            // the parsed ServerConfiguration in the container, where the resolve below finds it.
            new ConfigurationLoader(container.Resolve<IResourceLoader>(), container)
                .LoadConfiguration<ServerConfiguration>("app-config.json", ConfigurationLocation.Internal);

            Assert.Equal("http://127.0.0.1:5080", container.Resolve<ServerConfiguration>().ContentBaseUrl);
        }

        [Fact]
        public void EmbeddedResourcesAreTheAppsAssetsFoundByFolder()
        {
            var part = Path.Combine(Path.GetTempPath(), "midlife-part-" + Guid.NewGuid());
            // The Resources folder stays empty; the files the loader finds sit in the Assets
            // folder next to it.
            Directory.CreateDirectory(Path.Combine(part, "Resources"));
            // The empty cards folder is the one subdirectory that EnumerateEmbeddedDirectories
            // should list.
            Directory.CreateDirectory(Path.Combine(part, "Assets", "content", "cards"));
            File.WriteAllText(Path.Combine(part, "Assets", "content", "quiz.json"), "{ \"questions\": [] }");
            // Inserting at index 0 puts this folder ahead of the resource directories already in
            // the list.
            AndroidHost.ResourceDirectories.Insert(0, Path.Combine(part, "Resources"));
            try
            {
                var loader = DroidTestHost.CreateContainer(new ResourceModule()).Resolve<IResourceLoader>();

                Assert.True(loader.CheckEmbeddedTextResourceExists("content/quiz.json"));
                Assert.False(loader.CheckEmbeddedTextResourceExists("content/checklists.json"));
                Assert.True(loader.CheckEmbeddedDirectoryExists("content"));
                Assert.Equal("{ \"questions\": [] }", loader.GetEmbeddedTextResource("content/quiz.json"));
                // Listing files under content gives only quiz.json and not the cards folder, and
                // listing directories gives only cards.
                Assert.Equal(new[] { "quiz.json" }, loader.EnumerateEmbeddedTextResources("content"));
                Assert.Equal(new[] { "cards" }, loader.EnumerateEmbeddedDirectories("content"));
            }
            finally
            {
                // Removing the folder in finally keeps a failed assertion from leaving it in the
                // host's shared list for later tests.
                AndroidHost.ResourceDirectories.Remove(Path.Combine(part, "Resources"));
            }
        }
    }
}
