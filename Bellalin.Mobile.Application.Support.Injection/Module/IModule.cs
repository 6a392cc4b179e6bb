using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Support.Injection.Module
{
    /// <summary>
    /// Each module adds its own registrations to the shared container; the configuration may be
    /// null, so implementations must not depend on it being supplied.
    /// </summary>
    public interface IModule
    {
        /// <summary>
        /// Registers the necessary types with the container.
        /// </summary>
        /// <param name="container">The application container.</param>
        /// <param name="injectionConfiguration">Container specific configuration</param>
        void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null);
    }
}
