/*
 * Registers the Android push registrator and push tracker in the container. DroidPushRegistrator
 * needs IBasicRepository<AppUser> and IDroidAsyncChatComponent, and the Firebase services later
 * resolve both registered types through AppContainerProxy.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Notifications.Push.Droid;

namespace Bellalin.Mobile.Components.Notifications.Push.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IPushRegistrator, DroidPushRegistrator>();
            container.RegisterType<IPushTracker, DroidPushTracker>();
        }
    }
}
