using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Mvx.App;
using Bellalin.Mobile.Application.Support.Reflection;

namespace Bellalin.Mobile.Application.Support.Droid.Reflection
{
    /// <summary>
    /// Finds the app's projects by the app name: "App.Droid" is the platform project, "App.Core"
    /// the core project and "App.Bdd.Support" the BDD support project. Without a name, the app is
    /// the one whose Application class is running ("App.Droid" gives "App").
    /// </summary>
    public class DroidAssemblyLoader : AssemblyLoader
    {
        private const string PlatformProjectSuffix = ".Droid";
        private const string CoreProjectSuffix = ".Core";
        private const string BddSupportProjectSuffix = ".Bdd.Support";

        private string _appName;

        public DroidAssemblyLoader(string appName = null)
        {
            _appName = appName;
        }

        public override Assembly LoadAppPlatformProject() => LoadAppProject(PlatformProjectSuffix);

        public override Assembly LoadAppCoreProject() => LoadAppProject(CoreProjectSuffix);

        /// <summary>
        /// Where the BDD support code is built into another of the app's assemblies, that assembly
        /// is the one holding the BDD support namespace.
        /// </summary>
        public override Assembly LoadAppBddSupportProject()
        {
            var bddSupportName = GetAppName() + BddSupportProjectSuffix;

            return FindAssembly(bddSupportName)
                   ?? LoadBellalinAssemblies(LoadAppPlatformProject()).AppAssemblies
                       .FirstOrDefault(assembly => assembly.GetTypes().Any(type => type.Namespace?.StartsWith(bddSupportName, StringComparison.Ordinal) == true))
                   ?? throw new AppStartException($"No assembly holds {bddSupportName}");
        }

        protected override AssemblyName[] GetReferencedAssemblies(Assembly assembly) => assembly.GetReferencedAssemblies();

        protected override string GetAppName() => _appName ??= GetRunningAppName();

        private Assembly LoadAppProject(string projectSuffix)
        {
            var assemblyName = GetAppName() + projectSuffix;

            return FindAssembly(assemblyName) ?? throw new AppStartException($"The app's assembly {assemblyName} cannot be loaded");
        }

        /// <summary>
        /// An assembly already loaded is taken as it is; any other is loaded by its name.
        /// </summary>
        private static Assembly FindAssembly(string assemblyName)
        {
            var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(assembly => assembly.GetName().Name == assemblyName);
            if (loaded != null)
            {
                return loaded;
            }

            try
            {
                return Assembly.Load(new AssemblyName(assemblyName));
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        private static string GetRunningAppName()
        {
            var platformAssemblyName = Android.App.Application.Context?.GetType().Assembly.GetName().Name
                                       ?? throw new AppStartException("No app name was given and no Android application is running");

            return platformAssemblyName.EndsWith(PlatformProjectSuffix, StringComparison.Ordinal)
                ? platformAssemblyName.Substring(0, platformAssemblyName.Length - PlatformProjectSuffix.Length)
                : platformAssemblyName;
        }
    }
}
