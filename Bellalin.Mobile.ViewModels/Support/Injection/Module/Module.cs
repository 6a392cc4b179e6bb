/*
 * Registers the confirmation dialer and the telephone input helper implementations against their
 * interfaces in the app container. The injectionConfiguration argument is accepted but not read.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.ViewModels.Support.ConfirmationDialer;
using Bellalin.Mobile.ViewModels.Support.TelephoneInput;

namespace Bellalin.Mobile.ViewModels.Support.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            // The type is fully qualified because the bare name ConfirmationDialer would resolve
            // to the enclosing Support.ConfirmationDialer namespace rather than to the class.
            container.LazyRegisterInstance<IConfirmationDialer, Support.ConfirmationDialer.ConfirmationDialer>();
            container.RegisterType<ITelephoneInputHelper, TelephoneInputHelper>();
        }
    }
}
