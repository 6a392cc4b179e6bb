/*
 * Registers the Android error translator for INativeHttpErrorHandler, so HTTP code can turn Java
 * network exceptions such as unknown hosts into typed connection errors.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

using Bellalin.Mobile.Components.Http.Connection;
using Bellalin.Mobile.Components.Http.Droid.Connection;

namespace Bellalin.Mobile.Components.Http.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<INativeHttpErrorHandler, DroidNativeHttpErrorHandler>();
        }
    }
}
