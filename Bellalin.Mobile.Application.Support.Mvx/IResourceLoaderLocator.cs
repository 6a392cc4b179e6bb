using System.Reflection;
using Bellalin.Mobile.Components.Resource.Loader;

namespace Bellalin.Mobile.Application.Support.Mvx
{
    /// <summary>
    /// Finds the platform's resource loader among the given assemblies; null when there is none.
    /// </summary>
    public interface IResourceLoaderLocator
    {
        IResourceLoader LocateResourceLoader(Assembly[] assemblies);
    }
}
