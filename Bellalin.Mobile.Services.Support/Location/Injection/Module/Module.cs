/*
 * Registers the location movement pipeline with the container: the movement builder, the speed and
 * heading-change-rate Kalman filter, and the FilteredMovementSource that uses both, each mapped
 * from its interface through LazyRegisterInstance.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Services.Support.Location.Movement;
using Bellalin.Mobile.Services.Support.Location.Movement.Builder;
using Bellalin.Mobile.Services.Support.Location.Movement.Filter;

namespace Bellalin.Mobile.Services.Support.Location.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container,
            InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IMovementBuilder, MovementBuilder>();
            // The filter keeps its running estimates in fields, so each Apply depends on the calls
            // made before it.
            container.LazyRegisterInstance<IMovementFilter, SpeedHeadingChangeRateKalmanFilter>();
            container.LazyRegisterInstance<IFilteredMovementSource, FilteredMovementSource>();
        }
    }
}
