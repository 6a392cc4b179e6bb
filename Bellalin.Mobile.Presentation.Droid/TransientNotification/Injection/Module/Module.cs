/*
 * Registers DroidTransientNotificationPresenter as the app container's
 * ITransientNotificationPresenter through LazyRegisterInstance.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Presentation.TransientNotification;

namespace Bellalin.Mobile.Presentation.Droid.TransientNotification.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.LazyRegisterInstance<ITransientNotificationPresenter, DroidTransientNotificationPresenter>();
        }
    }
}
