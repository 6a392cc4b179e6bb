/*
 * Registers DroidEmailComposer as the IEmailComposer, so shared code composing email goes through
 * Android intents and the system chooser.
 */
using Bellalin.Mobile.Components.Email;
using Bellalin.Mobile.Components.Email.Droid;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Email.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IEmailComposer, DroidEmailComposer>();
        }
    }
}
