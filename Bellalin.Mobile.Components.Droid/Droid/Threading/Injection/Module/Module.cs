/*
 * Binds IMainThreadComponent to DroidMainThreadComponent, so resolving it gives the Handler-based
 * main-looper implementation. injectionConfiguration is never read.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Threading;

namespace Bellalin.Mobile.Components.Droid.Threading.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IMainThreadComponent, DroidMainThreadComponent>();
        }
    }
}
