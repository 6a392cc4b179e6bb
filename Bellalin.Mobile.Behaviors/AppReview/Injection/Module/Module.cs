/*
 * Registers AppReviewBehavior as the implementation of IAppReviewBehavior through lazy instance
 * registration. The optional injection configuration is not used.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.AppReview.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IAppReviewBehavior, AppReviewBehavior>();
        }
    }
}
