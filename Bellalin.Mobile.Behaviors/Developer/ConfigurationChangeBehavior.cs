/*
 * Lets developer-mode code read and change a configuration object that is resolved lazily from the
 * container, and saves each change into a stored record of developer overrides. GetConfiguration
 * only passes the resolved instance to a callback. UpdateConfiguration does the same, and then, if
 * a callback was given, writes the changed instance into the property of the changes record whose
 * type matches the configuration type and saves that record. If the configuration type cannot be
 * resolved, neither method does anything.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Injection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Repositories;
using Bellalin.Mobile.Repositories.Models.Developer;

namespace Bellalin.Mobile.Behaviors.Developer
{
    /// <summary>
    /// TDeveloperChanges is the concrete record type that is read from and written back to the
    /// repository; its properties are searched by type to find where each configuration belongs.
    /// </summary>
    public class ConfigurationChangeBehavior<TDeveloperChanges> : IConfigurationChangeBehavior
        where TDeveloperChanges : DeveloperModeConfigChanges, new()
    {
        private readonly ILazyResolver _lazyResolver;
        private readonly ITypeInspector _typeInspector;
        private readonly IBasicRepository<DeveloperModeConfigChanges> _configChangeRepo;
        
        public ConfigurationChangeBehavior(ILazyResolver lazyResolver,
                                              ITypeInspector typeInspector,
                                              IBasicRepository<DeveloperModeConfigChanges> configChangeRepo)
        {
            _lazyResolver = lazyResolver;
            _typeInspector = typeInspector;
            _configChangeRepo = configChangeRepo;
        }

        public void GetConfiguration<TConfig>(Action<TConfig> configReadAction) 
            where TConfig : class
        {
            if (_lazyResolver.TryResolve(out TConfig configuration))
            {
                configReadAction?.Invoke(configuration);
            }
        }

        public async Task UpdateConfiguration<TConfig>(Action<TConfig> configUpdateAction)
            where TConfig : class
        {
            if (_lazyResolver.TryResolve(out TConfig configuration))
            {
                configUpdateAction?.Invoke(configuration);
                
                // Saving happens only when a callback was supplied; with a null callback the
                // configuration is unchanged, so there is nothing to save.
                if (configUpdateAction != null)
                {
                    await PersistConfigChange(configuration);
                }
            }
        }

        private async Task PersistConfigChange<TConfig>(TConfig configuration)
            where TConfig : class
        {
            // The stored record is loaded first and only one property is then replaced, so
            // overrides already saved on its other properties are written back with it.
            var configChanges = await _configChangeRepo.Get<TDeveloperChanges>();
            
            // Picks the first property whose declared type is exactly TConfig, so a property of a
            // base or derived type does not match, and if two properties share that type only the
            // first one returned is set.
            var configProperty = 
                _typeInspector.GetProperties<TDeveloperChanges>(prp => prp.PropertyType == typeof(TConfig))
                    .FirstOrDefault();

            // With no matching property the change stays in memory only and nothing is saved.
            if (configProperty != null)
            {
                configProperty.SetValue(configChanges, configuration);
                await _configChangeRepo.Update(configChanges);
            }
        }
    }
}
