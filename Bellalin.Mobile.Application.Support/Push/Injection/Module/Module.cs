/*
 * Registers DpaUnlockPushPayloadConverter as the implementation the app container supplies for
 * IDpaUnlockPushPayloadConverter.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using IModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Application.Support.Push.Injection.Module
{
    public class Module : IModule
    {
        /// <inheritdoc />
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null) =>
            container.RegisterType<IDpaUnlockPushPayloadConverter, DpaUnlockPushPayloadConverter>();
    }
}
