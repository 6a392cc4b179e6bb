/*
 * Registers the image loader component with the app container; the injection configuration is
 * accepted but ignored, so every build gets the same implementation.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using ModularModule = Bellalin.Mobile.Application.Support.Injection.Module.IModule;

namespace Bellalin.Mobile.Components.Images.Injection.Module
{
    public class Module : ModularModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration injectionConfiguration = null)
        {
            container.RegisterType<IImageLoaderComponent, ImageLoaderComponent>();
        }
    }
}
