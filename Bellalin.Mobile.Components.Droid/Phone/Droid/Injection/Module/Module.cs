/*
 * Maps IPhoneDialer to DroidPhoneDialer, so shared calling code opens Android's dialer through a
 * tel: intent.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Phone.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IPhoneDialer, DroidPhoneDialer>();
        }
    }
}
