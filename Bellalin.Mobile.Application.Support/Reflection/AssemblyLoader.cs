/*
 * Finds the assemblies that make up the running app by walking assembly references from a starting
 * assembly. Platform subclasses supply how references are read and the app's name prefix.
 * LoadBellalinAssemblies recurses through each reference whose name starts with the platform or
 * app prefix and splits the hits into two lists. LoadViewAssemblies and LoadViewModelAssemblies
 * look only at the direct references of one app assembly. A shared list of loaded names stops the
 * recursion from visiting an assembly twice or looping on circular references.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Reflection
{
    [ExcludeFromCodeCoverage]
    public abstract class AssemblyLoader : IAssemblyLoader
    {
        /// <summary>
        /// Prefix tests are ordinal StartsWith on the full display name. View and view-model
        /// assemblies also begin with this prefix, so the recursive walk counts them as platform
        /// assemblies.
        /// </summary>
        private const string PlatformNamespace = "Bellalin.Mobile";        
        private const string PlatformViewNamespace = "Bellalin.Mobile.Views";
        private const string PlatformViewModelNamespace = "Bellalin.Mobile.ViewModels";

        public abstract Assembly LoadAppCoreProject();

        public abstract Assembly LoadAppPlatformProject();

        public abstract Assembly LoadAppBddSupportProject();

        protected abstract AssemblyName[] GetReferencedAssemblies(Assembly assembly);

        protected abstract string GetAppName();

        public BellalinAssemblies LoadBellalinAssemblies(Assembly assembly) =>
            LoadBellalinAssembliesRecursive(assembly, new List<string>());

        /// <summary>
        /// alreadyLoaded is shared and changed by every recursive call. Example: app A references
        /// Bellalin.Mobile.Core and System.Runtime. System.Runtime is filtered out, while Core is
        /// loaded, walked and recorded, so a later reference to it is not loaded again.
        /// </summary>
        public BellalinAssemblies LoadBellalinAssembliesRecursive(Assembly assembly, IList<string> alreadyLoaded)
        {
            var platformAssemblies = new List<Assembly>();
            var appAssemblies = new List<Assembly>();
            var appName = GetAppName();

            var currentAssemblyName = assembly.GetName();
            var assemblyFound = false;
            // The platform test runs first, so an assembly that matches both prefixes lands only
            // in the platform list. A starting assembly that matches neither yields empty lists,
            // and its references are not walked.
            if (IsPlatformAssembly(currentAssemblyName))
            {
                platformAssemblies.Add(assembly);
                alreadyLoaded.Add(currentAssemblyName.Name);
                assemblyFound = true;
            }
            else if (IsAppAssembly(currentAssemblyName, appName))
            {
                appAssemblies.Add(assembly);
                alreadyLoaded.Add(currentAssemblyName.Name);
                assemblyFound = true;
            }
            
            if (assemblyFound) 
            {
                var referenceAssemblies = GetReferencedAssemblies(assembly)
                    .Where(name => (IsPlatformAssembly(name) || IsAppAssembly(name, appName)));

                foreach (var assemblyReference in referenceAssemblies)
                {
                    // This is checked on each iteration, so an assembly already reached through an
                    // earlier sibling's recursion is skipped.
                    if (!alreadyLoaded.Contains(assemblyReference.Name))
                    {
                        var loadedAssembly = Assembly.Load(assemblyReference);
                        var bellalin = LoadBellalinAssembliesRecursive(loadedAssembly, alreadyLoaded);
                        platformAssemblies.AddRange(bellalin.PlatformAssemblies);
                        appAssemblies.AddRange(bellalin.AppAssemblies);
                    }
                }
            }

            // Distinct removes an assembly added by more than one branch of the walk.
            return new BellalinAssemblies(
                platformAssemblies.Distinct().ToArray(),
                appAssemblies.Distinct().ToArray());
        }

        /// <summary>
        /// Only direct references are scanned and no loaded-name list is kept, so every call runs
        /// Assembly.Load for each matching reference.
        /// </summary>
        public Assembly[] LoadViewAssemblies(Assembly appAssembly)
        {
            var viewAssemblies = new List<Assembly>();
            
            var referencedAssemblies = GetReferencedAssemblies(appAssembly);
            foreach (var referencedAssemblyName in referencedAssemblies)
            {
                if (IsPlatformViewAssembly(referencedAssemblyName))
                {
                    var viewAssembly = Assembly.Load(referencedAssemblyName);
                    viewAssemblies.Add(viewAssembly);
                }
            }

            return viewAssemblies.Distinct().ToArray();
        }
        
        /// <summary>
        /// Does the same one-level scan as LoadViewAssemblies, using the view-model prefix.
        /// </summary>
        public Assembly[] LoadViewModelAssemblies(Assembly appAssembly)
        {
            var viewModelAssemblies = new List<Assembly>();
            
            var referencedAssemblies = GetReferencedAssemblies(appAssembly);
            foreach (var referencedAssemblyName in referencedAssemblies)
            {
                if (IsPlatformViewModelAssembly(referencedAssemblyName))
                {
                    var viewModelAssembly = Assembly.Load(referencedAssemblyName);
                    viewModelAssemblies.Add(viewModelAssembly);
                }
            }

            return viewModelAssemblies.Distinct().ToArray();
        }
        
        private bool IsPlatformAssembly(AssemblyName name) => name.ToString().StartsWith(PlatformNamespace, StringComparison.Ordinal);
        
        private bool IsPlatformViewAssembly(AssemblyName name) => name.ToString().StartsWith(PlatformViewNamespace, StringComparison.Ordinal);
        
        private bool IsPlatformViewModelAssembly(AssemblyName name) => name.ToString().StartsWith(PlatformViewModelNamespace, StringComparison.Ordinal);

        private bool IsAppAssembly(AssemblyName name, string appNamespacePrefix) => name.ToString().StartsWith(appNamespacePrefix, StringComparison.Ordinal);
    }
}
