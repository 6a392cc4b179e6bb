/*
 * Finds the platform's IResourceLoader at runtime. It picks the first given assembly whose simple
 * name matches the Android or iOS components assembly, asks the type finder for IResourceLoader
 * implementations in it, and creates the first one. Each step passes null on when nothing is
 * found, so the result is null instead of an exception when no assembly or type matches.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Components.Resource.Loader;

namespace Bellalin.Mobile.Application.Support.Mvx
{
    public class ResourceLoaderLocator : IResourceLoaderLocator
    {
        private const string AndroidComponentsAssemblyName = "Bellalin.Mobile.Components.Droid";
        private const string TouchComponentsAssemblyName = "Bellalin.Mobile.Components.Touch";
        private readonly ITypeFinder _typeFinder;

        public ResourceLoaderLocator(ITypeFinder typeFinder)
        {
            _typeFinder = typeFinder;
        }

        public IResourceLoader LocateResourceLoader(Assembly[] assemblies)
        {
            Throw.IfNull(assemblies, "assemblies");

            Assembly assembly = FindResourceLoaderAssembly(assemblies);
            Type resourceLoaderType = FindResourceLoaderType(assembly);

            return InstantiateResourceLoader(resourceLoaderType);
        }

        /// <summary>
        /// Matching uses array order, so if both platform assemblies are present, whichever comes
        /// first wins.
        /// </summary>
        private Assembly FindResourceLoaderAssembly(Assembly[] assemblies)
        {
            return
                assemblies.Where(
                    asm =>
                        asm.GetName().Name == AndroidComponentsAssemblyName ||
                        asm.GetName().Name == TouchComponentsAssemblyName).FirstOrDefault();
        }

        private Type FindResourceLoaderType(Assembly assembly)
        {
            return assembly != null ? _typeFinder.FindImplementationsOf<IResourceLoader>(assembly).FirstOrDefault() : null;
        }

        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor; a type without one
        /// throws MissingMethodException here instead of returning null.
        /// </summary>
        private IResourceLoader InstantiateResourceLoader(Type type)
        {
            return type != null ? Activator.CreateInstance(type) as IResourceLoader : null;
        }
    }
}
