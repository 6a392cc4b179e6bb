using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

namespace Bellalin.Mobile.Components.Droid.Images.Injection.Module
{
    /// <summary>
    /// Makes the Android image loader resolvable through the shared container.
    /// </summary>
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IDroidImageLoaderComponent, DroidImageLoaderComponent>();
        }
    }
}
