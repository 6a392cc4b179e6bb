using Bellalin.Mobile.Application.Support.Droid.Reflection;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Mvx.Injection;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Core;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bellalin.Mobile.Application.Support.Mvx.Droid.Setup
{
    /// <summary>
    /// This class overrides the assembly loading functionality of the IMvxAndroidSetup class and will retrieve
    /// the ViewModel, View, and App Platform assemblies using the app name that is provided in the constructor
    /// of the <see cref="BaseMvxDroidSetup{TApplication}"/> class.
    /// </summary>
    public abstract class BaseMvxDroidSetup<TApplication> : MvxAndroidSetup<TApplication>
        where TApplication : class, MvvmCross.ViewModels.IMvxApplication, new()
    {
        /// <summary>Assembly loader used in this Android Mvx setup class with supports app platform, views, and view models in any assembly naming scheme.</summary>
        protected DroidAssemblyLoader AssemblyLoader
        {
            get;
            set;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="appName">Name of the app that will be passed into the Android Assembly loader class to assist loading assemblies.</param>
        protected BaseMvxDroidSetup(string appName = null)
        {
            // The loader is built once here and reused by both assembly queries below, so the app
            // name given to the constructor decides every assembly MvvmCross scans; null is passed
            // through unchanged.
            AssemblyLoader = new DroidAssemblyLoader(appName);
        }

        /// <inheritdoc />
        public override IEnumerable<Assembly> GetViewAssemblies()
        {
            var viewsAssemblies = AssemblyLoader.LoadAppPlatformProject();

            // The platform project is itself added to the views list, so its own views are found
            // even when the loader returns no other view assemblies.
            var list = AssemblyLoader.LoadViewAssemblies(viewsAssemblies).ToList();
            list.Add(viewsAssemblies);
            return list;
        }

        /// <inheritdoc />
        public override IEnumerable<Assembly> GetViewModelAssemblies()
        {
            // The platform project is passed in only to locate view-model assemblies; it is not
            // added to this list, unlike in GetViewAssemblies.
            var viewsAssemblies = AssemblyLoader.LoadAppPlatformProject();
            var coreAssembly = AssemblyLoader.LoadAppCoreProject();

            var list = AssemblyLoader.LoadViewModelAssemblies(viewsAssemblies).ToList();
            // The core project is always appended, so view models defined in core are registered
            // alongside those the loader finds.
            list.Add(coreAssembly);
            return list;
        }

        /// <inheritdoc />
        protected override IMvxIocOptions CreateIocOptions() => new MvxIocOptions
        {
            PropertyInjectorOptions = MvxPropertyInjectorOptions.MvxInject,
            PropertyInjectorType = typeof(CustomMvxPropertyInjector)
        };
    }
}
