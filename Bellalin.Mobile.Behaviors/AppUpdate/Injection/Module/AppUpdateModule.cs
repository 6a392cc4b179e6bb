/*
 * Registers AppUpdateBehavior as the implementation of IAppUpdateBehavior through the container's
 * lazy instance registration. The optional injection configuration is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Behaviors.AppReview;

namespace Bellalin.Mobile.Behaviors.AppUpdate.Injection.Module
{
    public class AppUpdateModule : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IAppUpdateBehavior, AppUpdateBehavior>();
        }
    }
}
