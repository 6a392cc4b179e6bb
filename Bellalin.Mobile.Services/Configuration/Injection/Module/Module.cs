using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Models.Configuration.Corporate;
using Bellalin.Mobile.Services.Configuration.Corporate;
using Bellalin.Mobile.Services.Http.Response;

namespace Bellalin.Mobile.Services.Configuration.Injection.Module
{
    /// <summary>
    /// Module instance related to configuration services.
    /// Responsible for providing a helper method to register the module with a given container instance.
    /// </summary>
    public class Module : IModule
    {
        /// <summary>
        /// Configures the module instance with the specified container and configuration.
        /// </summary>
        /// <param name="container">App container instance.</param>
        /// <param name="injectionConfiguration">Optional injection configuration arguments.</param>
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Maps the corporate configuration API response into its service result type.
            container
                .RegisterType<IRestServiceResponseMapper<CorporateConfiguration, CorporateConfigurationResult>,
                              CorporateConfigurationResponseMapper>();
            // The generic result factory is tied to the same response and result pair so it can
            // use the mapper registered above.
            container
                .RegisterType<IRestServiceResultFactory<CorporateConfiguration, CorporateConfigurationResult>,
                              RestServiceResultFactory<CorporateConfiguration, CorporateConfigurationResult>>();
        }
    }
}
