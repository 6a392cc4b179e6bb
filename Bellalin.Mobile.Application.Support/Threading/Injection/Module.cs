/*
 * Registers the threading services with the container: both dispatchers and the cancellation token
 * source provider, each through RegisterType. The injection configuration argument is ignored.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Threading.Injection
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IBackgroundThreadDispatcher, BackgroundThreadDispatcher>();
            container.RegisterType<IDelayedTaskDispatcher, DelayedTaskDispatcher>();
            container.RegisterType<ICancellationTokenSourceProvider, CancellationTokenSourceProvider>();
        }
    }
}
