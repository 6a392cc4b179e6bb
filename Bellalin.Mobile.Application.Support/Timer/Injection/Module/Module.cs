/*
 * Registers the timer services with the container. SessionTimer goes through RegisterInstance,
 * while Timer and CountdownTimer use RegisterType; the configuration argument is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Timer.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<ITimer, Timer>();
            container.RegisterInstance<ISessionTimer, SessionTimer>();
            container.RegisterType<ICountdownTimer, CountdownTimer>();
        }
    }
}
