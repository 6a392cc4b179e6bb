using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Diagnostics.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // Shared, so the session metadata gathered by one caller is seen by all.
            container.LazyRegisterInstance<IDiagnosticsTracker, DiagnosticsTracker>();
        }
    }
}
