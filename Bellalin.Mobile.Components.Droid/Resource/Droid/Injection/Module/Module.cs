/*
 * Registers the Android resource loader and writer against their shared interfaces, so shared code
 * reads bundled assets and app files through Android's AssetManager and the app's files folders.
 */
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Module;

using Bellalin.Mobile.Components.Resource.Loader;
using Bellalin.Mobile.Components.Resource.Writer;
using Bellalin.Mobile.Components.Resource.Droid.Loader;
using Bellalin.Mobile.Components.Droid.Writer;

namespace Bellalin.Mobile.Components.Resource.Droid.Injection.Module
{
    public class Module : IModule
    {
        public void RegisterWithContainer(IAppContainer container, InjectionConfiguration? injectionConfiguration = null)
        {
            container.RegisterType<IResourceLoader, DroidResourceLoader>();
            container.RegisterType<IResourceWriter, DroidResourceWriter>();
        }
    }
}
