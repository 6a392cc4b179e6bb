/*
 * Registers the SignalR connection with the app container. Stand-alone builds get a local
 * connection, hub proxy and hub that contact no server. Other builds, or a call with no
 * configuration, get the real SignalRConnection.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Components.SignalR.Standalone;
using Microsoft.AspNet.SignalR.Client;
using ModularModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Components.SignalR.Injection.Module
{
    public class Module : ModularModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            if (injectionConfiguration != null && injectionConfiguration.IsStandAloneBuild)
            {
                container.RegisterType<ISignalRConnection, StandAloneSignalRConnection>();
                // IHubProxy and ISignalRHub are registered only for stand-alone builds, because
                // the real connection creates its own hub and proxy.
                container.RegisterType<IHubProxy, StandAloneHubProxy>();
                container.RegisterType<ISignalRHub, StandAloneSignalRHub>();
            }
            else
            {
                container.RegisterType<ISignalRConnection, SignalRConnection>();
            }
        }
    }
}
