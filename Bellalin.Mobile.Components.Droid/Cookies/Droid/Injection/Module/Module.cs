/*
 * Registers DroidCookieStore as the ICookieStore with LazyRegisterInstance; its constructor needs
 * an INativeCookieHandler that the container must supply.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Cookies.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<ICookieStore, DroidCookieStore>();
        }
    }
}
