/*
 * Registers the HTTP connection services with the app container. A stand-alone build gets the
 * stand-alone connection, and any other build gets the modern connection, including a call with no
 * configuration at all.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Connection.Native;
using Bellalin.Mobile.Components.Http.Connection.Simulated;
using ModularModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Components.Http.Injection.Module
{
    public class Module : ModularModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            if (injectionConfiguration != null && injectionConfiguration.IsStandAloneBuild)
            {
                container.RegisterType<IHttpConnection, StandAloneHttpConnection>();
            }
            else
            {
                container.RegisterType<IHttpConnection, ModernHttpConnection>();
            }
            
            container.RegisterType<INativeHttpClientFactory, ModernHttpNativeClientFactory>();

            // A simulated response loader that is already registered is kept, and the default is
            // registered only when none can be resolved, so a loader registered before this module
            // runs wins.
            bool isHttpSimulatedLoaderRegistered = container.CanResolve<ISimulatedHttpResponseLoader>();
            if (!isHttpSimulatedLoaderRegistered)
            {
                container.RegisterType<ISimulatedHttpResponseLoader, SimulatedHttpResponseLoader>();
            }

            // The cookie handler is added with RegisterInstance rather than RegisterType; the
            // lifetime this gives is set by the container.
            container.RegisterInstance<INativeCookieHandler, NativeCookieHandler>();
            container.RegisterType<ISimulatedResponseRegistry, SimulatedResponseRegistry>();
            container.RegisterType<ISimulatedHttpResponseSerializer, SimulatedHttpResponseSerializer>();
            container.RegisterType<IHttpResponseBuilder, HttpResponseBuilder>();
            container.RegisterType<IHttpResponseSimulator, HttpResponseSimulator>();
        }
    }
}
