using Bellalin.Mobile.Application.Support.Bus.Publisher;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Bus.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // One bus serves both sides, so what is published reaches every connected handler.
            container.LazyRegisterInstance<IEventBus, IEventBusPublisher, EventBus>();
        }
    }
}
