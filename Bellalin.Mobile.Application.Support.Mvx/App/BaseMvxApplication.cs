using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Engine;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection.Configuration;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Injection.Module;
using Bellalin.Mobile.Application.Support.Logging;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Components.Resource.Loader;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace Bellalin.Mobile.Application.Support.Mvx.App
{
    /// <summary>
    /// The shared MvvmCross application. Setup makes the container and finds the platform's
    /// resource loader. Initialize loads the app's configuration into the container, then has
    /// every IModule found in the platform's and the app's assemblies register its types (modules
    /// may read configuration while registering), and starts the app engine. The app container and
    /// the MvvmCross IoC provider are joined both ways: the MvvmCross services that the app reads
    /// are registered in the container, and everything the container serves is resolvable through
    /// MvvmCross, which builds the app start and the view models.
    /// </summary>
    public abstract class BaseMvxApplication : MvxApplication
    {
        private static readonly Type[] MvxServices = { typeof(IMvxViewsContainer), typeof(IMvxNavigationService) };

        private readonly ITypeFinder _typeFinder = new TypeFinder();
        private AutofacAppContainer _appContainer;
        private Assembly[] _assemblies = new Assembly[0];
        private InjectionConfiguration _injectionConfiguration;

        /// <summary>
        /// Makes the container over the assemblies that the loader finds from the platform
        /// assembly; what is registered between Setup and Initialize is there for the
        /// configuration loading and the modules.
        /// </summary>
        public virtual void Setup(IAssemblyLoader assemblyLoader, Assembly platformAssembly, InjectionConfiguration injectionConfiguration)
        {
            Throw.IfNull(assemblyLoader, nameof(assemblyLoader));
            Throw.IfNull(platformAssembly, nameof(platformAssembly));

            _appContainer = new AutofacAppContainer();
            AppContainerProxy.Create(_appContainer);
            _appContainer.RegisterInstance<IAppContainer>(_appContainer);
            _appContainer.RegisterType<Support.Injection.ILazyResolver, Support.Injection.LazyResolver>();
            _appContainer.RegisterType<Support.Injection.ILazyConstructor, Support.Injection.LazyConstructor>();
            _appContainer.RegisterInstance(assemblyLoader);
            _appContainer.RegisterInstance(injectionConfiguration ?? new InjectionConfiguration());

            var assemblies = assemblyLoader.LoadBellalinAssemblies(platformAssembly);
            _assemblies = assemblies.PlatformAssemblies.Concat(assemblies.AppAssemblies).Distinct().ToArray();

            _injectionConfiguration = injectionConfiguration;

            var resourceLoader = LocateResourceLoader(_typeFinder);
            if (resourceLoader != null)
            {
                _appContainer.RegisterInstance(resourceLoader);
            }

            foreach (var mvxService in MvxServices.Where(t => MvvmCross.Mvx.IoCProvider.CanResolve(t) && !_appContainer.CanResolve(t)))
            {
                _appContainer.RegisterInstance(mvxService, MvvmCross.Mvx.IoCProvider.Resolve(mvxService));
            }
        }

        /// <summary>
        /// Receives the platform's own configuration step, run after the shared sections.
        /// </summary>
        public virtual void SetupPlatformSpecificConfig(Action<IConfigurationLoader> platformSpecificConfig)
        {
        }

        public override void Initialize()
        {
            base.Initialize();

            if (_appContainer == null)
            {
                throw new AppStartException("Setup must run before the application is initialized.");
            }

            var configurationLoader = new ConfigurationLoader(_appContainer.Resolve<IResourceLoader>(), _appContainer);
            _appContainer.RegisterInstance<IConfigurationLoader>(configurationLoader);
            LoadAppConfiguration(configurationLoader);
            configurationLoader.LogLoadedConfig();

            foreach (var moduleType in _typeFinder.FindImplementationsOf<IModule>(_assemblies)
                         .Where(t => t.GetConstructor(Type.EmptyTypes) != null))
            {
                var module = (IModule)Activator.CreateInstance(moduleType);
                module.RegisterWithContainer(_appContainer, _injectionConfiguration);
            }

            // Resolved on each request, so a registration replaced later is what MvvmCross gets.
            foreach (var type in _appContainer.RegisteredTypes.Where(t => !MvvmCross.Mvx.IoCProvider.CanResolve(t)))
            {
                MvvmCross.Mvx.IoCProvider.RegisterType(type, () => _appContainer.Resolve(type));
            }

            // The blocking start-up processes have finished when Start returns.
            AppEngine.Create(_appContainer).Start();
        }

        /// <summary>
        /// The app registers its start after Initialize; the start that MvvmCross holds is handed
        /// to the app container as well, as the other MvvmCross services are in Setup (resolved
        /// from MvvmCross when asked for, as MvvmCross builds it when first asked for).
        /// </summary>
        protected new void RegisterCustomAppStart<TMvxAppStart>() where TMvxAppStart : class, IMvxAppStart
        {
            base.RegisterCustomAppStart<TMvxAppStart>();
            _appContainer.RegisterFactory(() => MvvmCross.Mvx.IoCProvider.Resolve<IMvxAppStart>());
        }

        /// <summary>
        /// Loads the app's configuration sections into the container.
        /// </summary>
        protected abstract void LoadAppConfiguration(IConfigurationLoader configLoader);

        /// <summary>
        /// The locator looks for the platform components assembly by name; where that assembly
        /// is merged into another, the first resource loader in the loaded assemblies is used.
        /// </summary>
        private IResourceLoader LocateResourceLoader(ITypeFinder typeFinder)
        {
            var resourceLoader = new ResourceLoaderLocator(typeFinder).LocateResourceLoader(_assemblies);
            if (resourceLoader == null)
            {
                var loaderType = typeFinder.FindImplementationsOf<IResourceLoader>(_assemblies)
                    .FirstOrDefault(t => !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
                resourceLoader = loaderType != null ? (IResourceLoader)Activator.CreateInstance(loaderType) : null;
            }

            if (resourceLoader == null)
            {
                Logger.Log("No resource loader found in the app's assemblies.");
            }

            return resourceLoader;
        }
    }
}
