/*
 * Reads JSON configuration from embedded resources or external files, turns it into typed objects
 * and registers each one as an instance in the app container. Every file-based load goes through
 * LoadFromFile, which keeps the raw text per path so later loads of that path reuse it.
 * LoadFromJObject then takes either a property named after the type or the whole object.
 * RegisterConfiguration wraps container failures in ConfigurationLoadingException. Platform
 * overloads first narrow the JSON to the section the platform mapping names, and LogLoadedConfig
 * prints only the texts cached by loads made before it is called.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bellalin.Mobile.Application.Support.Mvx
{
    public class ConfigurationLoader : IConfigurationLoader
    {
        private readonly IAppContainer _appContainer;
        private readonly IResourceLoader _resourceLoader;

        /// <summary>
        /// Gives the top-level JSON key holding each platform's settings; for example
        /// Platform.Android reads the "Droid" section. A Platform value missing from this table
        /// makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        private readonly IDictionary<Platform, string> _platformConfigSectionNameMapping =
            new Dictionary<Platform, string> {
                { Platform.Unknown, "Unknown" },
                { Platform.Android, "Droid" },
                { Platform.iOS, "Touch" }
            };

        /// <summary>
        /// Raw JSON text keyed by file path alone, filled by LoadFromFile and read by
        /// LogLoadedConfig. Because the location is not part of the key, a path read once is served
        /// from here whichever location a later call asks for.
        /// </summary>
        private readonly IDictionary<string, string> _configFileCache = new Dictionary<string, string>();

        public ConfigurationLoader(IResourceLoader resourceLoader, IAppContainer appContainer)
        {
            _resourceLoader = resourceLoader;
            _appContainer = appContainer;
        }

        /// <summary>
        /// Only asks the resource loader whether the file exists; nothing is read or cached here.
        /// </summary>
        public bool IsConfigurationPresent(string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded)
        {
            Throw.IfNullOrEmpty(filePath, nameof(filePath));
            Throw.IfNull(location, nameof(location));

            return location == ConfigurationLocation.Embedded
                ? _resourceLoader.CheckEmbeddedTextResourceExists(filePath)
                : _resourceLoader.CheckExternalFileExists(filePath);
        }

        /// <summary>
        /// Registers the object under typeof(T), the type known at the call site, which may be a
        /// base type or interface of the object's runtime type.
        /// </summary>
        public void LoadConfiguration<T>(T configuration) where T : class
        {
            Throw.IfNull(configuration, nameof(configuration));

            RegisterConfiguration(typeof(T), configuration);
        }

        public void LoadConfiguration(Type configType, object configuration)
        {
            Throw.IfNull(configType, nameof(configType));
            Throw.IfNull(configuration, nameof(configuration));

            RegisterConfiguration(configType, configuration);
        }

        /// <summary>
        /// Takes the property named after T's class name or, failing that, the whole root; a class
        /// AppSettings loads from {"AppSettings": {...}} or from a bare {...}. A null result, such
        /// as from file text "null", throws before anything is registered.
        /// </summary>
        public void LoadConfiguration<T>(string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class
        {
            Throw.IfNullOrEmpty(filePath, nameof(filePath));

            var json = LoadFromFile<JObject>(filePath, location);
            var config = LoadFromJObject(typeof(T), json);

            if (config == null)
            {
                throw new ConfigurationLoadingException($"Unable to load {typeof(T)} from {filePath}");
            }

            RegisterConfiguration(typeof(T), config);
        }

        public void LoadConfiguration(Type configType, string filePath, ConfigurationLocation location = ConfigurationLocation.Embedded)
        {
            Throw.IfNull(configType, nameof(configType));
            Throw.IfNullOrEmpty(filePath, nameof(filePath));

            var json = LoadFromFile<JObject>(filePath, location);
            var config = LoadFromJObject(configType, json);

            if (config == null)
            {
                throw new ConfigurationLoadingException($"Unable to load {configType} from {filePath}");
            }

            RegisterConfiguration(configType, config);
        }

        /// <summary>
        /// LoadFromJObject is applied inside the platform section, so for Android both {"Droid":
        /// {"AppSettings": {...}}} and {"Droid": {...}} work. A missing section throws before any
        /// registration.
        /// </summary>
        public void LoadConfiguration<T>(string filePath, Platform platform, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class
        {
            Throw.IfNullOrEmpty(filePath, nameof(filePath));

            T typedConfig = default(T);
            var json = LoadFromFile<JObject>(filePath, location);

            // The null-coalescing to false sends a file whose text parses to null into the
            // missing-section branch instead of throwing NullReferenceException.
            if (json?.ContainsKey(_platformConfigSectionNameMapping[platform]) ?? false)
            {
                var platformConfig = json.GetValue(_platformConfigSectionNameMapping[platform]).ToObject<JObject>();
                typedConfig = LoadFromJObject(typeof(T), platformConfig) as T;

                if (typedConfig == null)
                {
                    throw new ConfigurationLoadingException($"Unable to load {typeof(T)} from {filePath}");
                }
            }
            else
            {
                throw new ConfigurationLoadingException(
                    $"Unable to find platform section {platform} in {filePath}");
            }

            RegisterConfiguration(typeof(T), typedConfig);
        }

        /// <summary>
        /// Same steps as the generic platform overload; the type check against configType happens
        /// later, in RegisterConfiguration.
        /// </summary>
        public void LoadConfiguration(Type configType, string filePath, Platform platform, ConfigurationLocation location = ConfigurationLocation.Embedded)
        {
            Throw.IfNull(configType, nameof(configType));
            Throw.IfNullOrEmpty(filePath, nameof(filePath));

            object typedConfig = null;
            var json = LoadFromFile<JObject>(filePath, location);

            if (json?.ContainsKey(_platformConfigSectionNameMapping[platform]) ?? false)
            {
                var platformConfig = json.GetValue(_platformConfigSectionNameMapping[platform]).ToObject<JObject>();
                typedConfig = LoadFromJObject(configType, platformConfig);

                if (typedConfig == null)
                {
                    throw new ConfigurationLoadingException($"Unable to load {configType} from {filePath}");
                }
            }
            else
            {
                throw new ConfigurationLoadingException(
                    $"Unable to find platform section {platform} in {filePath}");
            }

            RegisterConfiguration(configType, typedConfig);
        }

        /// <summary>
        /// Converts the named top-level property straight into T, with no type-name lookup inside
        /// it. It registers the result under sectionName instead of by type alone, so one type can
        /// be loaded from several sections.
        /// </summary>
        public void LoadConfiguration<T>(string filePath, string sectionName, ConfigurationLocation location = ConfigurationLocation.Embedded) where T : class
        {
            Throw.IfNullOrEmpty(filePath, nameof(filePath));
            Throw.IfNullOrEmpty(sectionName, nameof(sectionName));

            var json = LoadFromFile<JObject>(filePath, location);

            if (json == null || !json.ContainsKey(sectionName))
            {
                throw new ConfigurationLoadingException("Unable to find " + sectionName + " section in " + filePath);
            }

            var sectionConfig = json.GetValue(sectionName).ToObject<T>();
            if (sectionConfig == null)
            {
                throw new ConfigurationLoadingException(
                    $"Unable to load {typeof(T)} from {sectionName} section in {filePath}");
            }

            RegisterConfiguration(sectionConfig, sectionName);
        }

        /// <summary>
        /// Everything goes to Logger in one call: a header, then for each cached path a label line
        /// followed by that file's full raw text.
        /// </summary>
        public void LogLoadedConfig()
        {
            var logLines = new List<string>
            {
                "Loaded the following config:"
            };

            foreach (var config in _configFileCache)
            {
                logLines.Add($"Loaded from {config.Key}:");
                logLines.Add(config.Value);
            }

            Logger.Log(logLines.ToArray());
        }

        /// <summary>
        /// On a miss the text is stored before parsing, so a file whose text fails to parse stays
        /// cached and fails the same way on every later load of that path.
        /// </summary>
        private T LoadFromFile<T>(string filePath, ConfigurationLocation location)
        {
            string json = null;

            if (_configFileCache.ContainsKey(filePath))
            {
                json = _configFileCache[filePath];
            }
            else
            {
                json = location == ConfigurationLocation.Embedded
                    ? _resourceLoader.GetEmbeddedTextResource(filePath)
                    : _resourceLoader.GetExternalFile(filePath);

                _configFileCache.Add(filePath, json);
            }

            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// A property is used only when its name matches configType.Name exactly, as JObject keys
        /// compare case-sensitively. Otherwise the whole object is converted, and a null jObject
        /// yields null, which every caller turns into ConfigurationLoadingException.
        /// </summary>
        private object LoadFromJObject(Type configType, JObject jObject)
        {
            object config = null;

            if (jObject?.ContainsKey(configType.Name) ?? false)
            {
                config = jObject.GetValue(configType.Name).ToObject(configType);
            }
            else
            {
                config = jObject?.ToObject(configType);
            }

            return config;
        }

        /// <summary>
        /// This is the named registration used by the section overload; the InjectionException is
        /// kept as the inner exception.
        /// </summary>
        private void RegisterConfiguration<T>(T configuration, string name) where T : class
        {
            try
            {
                _appContainer.RegisterInstance(configuration, name);
            }
            catch (InjectionException e)
            {
                throw new ConfigurationLoadingException(
                    $"Unable to register instance of {typeof(T)}.", e);
            }
        }

        /// <summary>
        /// Callers pass a non-null configuration, which GetType needs. The type check rejects a
        /// mismatched object from LoadConfiguration(Type, object) before it reaches the container;
        /// for example, a string passed against IList&lt;int&gt; fails here.
        /// </summary>
        private void RegisterConfiguration(Type configType, object configuration)
        {
            if (!configType.IsAssignableFrom(configuration.GetType()))
            {
                throw new ConfigurationLoadingException($"{configuration.GetType()} can't be loaded against config type {configType}");
            }

            try
            {
                _appContainer.RegisterInstance(configType, configuration);
            }
            catch (InjectionException e)
            {
                throw new ConfigurationLoadingException(
                    $"Unable to register instance of {configType}.", e);
            }
        }
    }
}
