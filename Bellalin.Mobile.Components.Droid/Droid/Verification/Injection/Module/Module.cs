/*
 * Binds IPhotoVerificationUploadComponent to DroidPhotoVerificationUploadComponent. The container
 * must also supply the IMainThreadComponent and IEventBus that its constructor takes.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Components.Verification;

namespace Bellalin.Mobile.Components.Droid.Verification.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IPhotoVerificationUploadComponent, DroidPhotoVerificationUploadComponent>();
        }
    }
}
