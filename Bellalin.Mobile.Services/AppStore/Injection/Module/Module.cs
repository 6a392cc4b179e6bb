using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Services.AppStore.Injection.Module
{
    /// <summary>
    /// A simple class to provide our dependency injection framework to tell the framework how to create type of object
    /// within the module. This is then loaded as part of the dependency injecting container creation as part of the
    /// framework.
    /// </summary>
    public class Module : IModule
    {
        /// <summary>
        /// This method will register the relevant type within the container.
        /// </summary>
        /// <param name="container">Container which we will register the type with.</param>
        /// <param name="injectionConfiguration">injection configuration.</param>
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            // Each resolution of IAppStoreService yields an AppStoreService built by the container
            // with its four dependencies.
            container.RegisterType<IAppStoreService, AppStoreService>();
        }
    }
}
