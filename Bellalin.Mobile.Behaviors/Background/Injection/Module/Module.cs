/*
 * Registers the background-behavior services. One BackgroundBehaviorStartUpProcess instance serves
 * both as a named start-up process and as the running-behaviors repository, so reports read the
 * same list that the start-up run fills. The event filter and the trigger builder are registered
 * by type.
 */
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Repositories;

namespace Bellalin.Mobile.Behaviors.Background.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            var backgroundBehaviorStartUpProcess = new BackgroundBehaviorStartUpProcess();
            container.RegisterInstance<IAppEngineStartUpProcess>(backgroundBehaviorStartUpProcess, nameof(BackgroundBehaviorStartUpProcess));
            container.RegisterInstance<IReadOnlyRepository<RunningBackgroundBehaviorsReport>>(backgroundBehaviorStartUpProcess);
            container.RegisterType<IRuntimeEventFilter, RuntimeEventFilter>();
            container.RegisterType<IBackgroundBehaviorTriggerBuilder, BackgroundBehaviorTriggerBuilder>();
        }
    }
}
