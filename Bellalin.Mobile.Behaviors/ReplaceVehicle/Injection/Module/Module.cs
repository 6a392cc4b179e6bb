using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Behaviors.ReplaceVehicle.Injection.Module
{
    /// <inheritdoc />
    public class Module : IModule
    {
        /// <inheritdoc />
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null) => container.RegisterType<IReplaceVehicleBehavior, ReplaceVehicleBehavior>();
    }
}
