/*
 * Declares how configuration reaches the container. Each load takes either a ready object or a
 * file path, in a generic form and in a Type form for types chosen at run time. Every path form
 * reads the Embedded location unless another location is passed.
 */
using System;
using Bellalin.Mobile.Models;

namespace Bellalin.Mobile.Application.Support.Configuration
{
    /// <summary>
    /// Reads configuration objects from JSON files and registers each one with the application
    /// container under its type, so they can be injected.
    /// </summary>
    public interface IConfigurationLoader
    {
        bool IsConfigurationPresent(string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded);

        void LoadConfiguration<T>(T configuration) where T : class;

        void LoadConfiguration(Type configType, object configuration);

        void LoadConfiguration<T>(string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class;

        void LoadConfiguration(Type configType, string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded);

        void LoadConfiguration<T>(string filePath, Platform platform, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class;

        void LoadConfiguration(Type configType, string filePath, Platform platform, ConfigurationLocation location = ConfigurationLocation.Embedded);

        void LoadConfiguration<T>(string filePath, string sectionName, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class;

        /// <summary>
        /// BaseMvxApplication calls this once the app's configuration sections have been loaded.
        /// </summary>
        void LogLoadedConfig();
    }
}
