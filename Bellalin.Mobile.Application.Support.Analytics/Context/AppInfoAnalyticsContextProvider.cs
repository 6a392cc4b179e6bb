/*
 * Builds the shared analytics context as a new dictionary on each call. Brand and country come
 * from AnalyticsConfiguration, lowercased with invariant culture, the language is a fixed
 * constant, and the version comes from IAppInfo. The result is wrapped in an already-completed
 * task, so callers can await it but no asynchronous work takes place.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Analytics.TagResources;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Components.Environment;

namespace Bellalin.Mobile.Application.Support.Analytics.Context
{
    public class AppInfoAnalyticsContextProvider : IAnalyticsContextProvider
    {
        private readonly IAppInfo _appInfo;
        private readonly AnalyticsConfiguration _analyticsConfiguration;

        public AppInfoAnalyticsContextProvider(IAppInfo appInfo, AnalyticsConfiguration analyticsConfiguration)
        {
            _appInfo = appInfo;
            _analyticsConfiguration = analyticsConfiguration;
        }

        /// <summary>
        /// A null Brand or Country throws a NullReferenceException from ToLowerInvariant, and the
        /// collection initializer throws if two ContextKeys constants share a value.
        /// </summary>
        public Task<IDictionary<string, object>> GetContext() => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>
        {
            {ContextKeys.BrandKey, _analyticsConfiguration.Brand.ToLowerInvariant()},
            {ContextKeys.CountryKey, _analyticsConfiguration.Country.ToLowerInvariant()},
            {ContextKeys.LangaugeKey, ContextKeys.UKEnglish},
            {ContextKeys.VersionKey, _appInfo.AppVersion}
        });
        
    }
}
