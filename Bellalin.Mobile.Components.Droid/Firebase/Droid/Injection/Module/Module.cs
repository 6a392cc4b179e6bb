/*
 * Registers DroidFirebaseComponent for IFirebaseComponent through LazyRegisterInstance; its
 * FirebaseConfiguration constructor argument has to be available from the container.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Firebase.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.LazyRegisterInstance<IFirebaseComponent, DroidFirebaseComponent>();
        }
    }
}
