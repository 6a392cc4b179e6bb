using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.Content.Injection.Module
{
    /// <summary>
    /// Module instance related to content services.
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
            // A type registration, so the container builds the service and supplies its HTTP,
            // loader, diagnostics and configuration dependencies.
            container
                .RegisterType<IContentRetrievalService, ContentRetrievalService>();
        }
    }
}
