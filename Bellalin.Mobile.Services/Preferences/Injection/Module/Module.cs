/*
 * Registers the preference services with the injection container. It adds the marketing
 * preferences service, mapper and result factory, then the communication preferences service,
 * mapper and result factory. Each result factory is the generic RestServiceResultFactory closed
 * over that feature's response and result types.
 */
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Models.Marketing;
using Bellalin.Mobile.Services.Preferences.Communication;
using Bellalin.Mobile.Services.Preferences.Marketing;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Preferences.Injection.Module
{
    /// <summary>
    /// Contains definitions for services that interact with preferences in some way.
    /// </summary>
    public class Module : IModule
    {
        #region IModule Implementation
        /// <summary>
        /// Registers all service implementations to be referenced by their interfaces against the specified <paramref name="container"/>.
        /// </summary>	
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Marketing registrations are keyed on MarketingPreferences as the response type
            // rather than on a separate response class.
            container.RegisterType<IMarketingPreferencesService, MarketingPreferencesService>();
            container.RegisterType<IRestServiceResponseMapper<MarketingPreferences, MarketingPreferencesResult>, MarketingPreferencesResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<MarketingPreferences, MarketingPreferencesResult>, RestServiceResultFactory<MarketingPreferences, MarketingPreferencesResult>>();

            // Keyed on the CommunicationPreferencesResponse and CommunicationPreferencesResult
            // pair that CommunicationPreferencesService's constructor requests, so changing either
            // type means changing both places.
            container.RegisterType<IRestServiceResponseMapper<CommunicationPreferencesResponse, CommunicationPreferencesResult>, CommunicationPreferencesResponseMapper>();
            container.RegisterType<IRestServiceResultFactory<CommunicationPreferencesResponse, CommunicationPreferencesResult>, RestServiceResultFactory<CommunicationPreferencesResponse, CommunicationPreferencesResult>>();
            container.RegisterType<ICommunicationPreferencesService, CommunicationPreferencesService>();
        }
        #endregion
    }
}
