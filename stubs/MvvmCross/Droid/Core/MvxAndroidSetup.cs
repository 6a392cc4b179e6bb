// Stand-in for MvvmCross (not served here): the Android setup. In order it makes the IoC provider (with the
// options the app gives), registers the MvvmCross services, makes and initialises the App, fills the views
// container from the view assemblies and registers the presenter that starts activities.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using MvvmCross.Base;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android.Presenters;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Platforms.Android.Core
{
    public abstract class MvxAndroidSetup
    {
        protected Context ApplicationContext { get; private set; }

        public virtual void PlatformInitialize(Context applicationContext)
        {
            ApplicationContext = applicationContext;
        }

        /// <summary>IoC (with the options the app gives) and the MvvmCross services.</summary>
        public virtual void InitializePrimary()
        {
            var ioc = MvxIoCProvider.Initialize(CreateIocOptions());
            ioc.RegisterSingleton<IMvxIoCProvider>(ioc);
            ioc.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(new MvxAndroidMainThreadDispatcher());
            ioc.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());
            ioc.RegisterSingleton<IMvxViewsContainer>(new MvxViewsContainer());
            ioc.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            ioc.LazyConstructAndRegisterSingleton<IMvxNavigationService, MvxNavigationService>();
            InitializeFirstChance();
        }

        /// <summary>The App, the views and the presenter.</summary>
        public virtual void InitializeSecondary()
        {
            var app = CreateApp();
            Mvx.IoCProvider.RegisterSingleton(app);
            app.Initialize();

            var views = InitializeLookupDictionary();
            Mvx.IoCProvider.Resolve<IMvxViewsContainer>().AddAll(views);

            Mvx.IoCProvider.RegisterSingleton(CreateViewPresenter());
            InitializeLastChance();
        }

        protected virtual IMvxIocOptions CreateIocOptions() => new MvxIocOptions();

        protected abstract IMvxApplication CreateApp();

        public virtual IEnumerable<Assembly> GetViewAssemblies() => new[] { GetType().Assembly };

        public virtual IEnumerable<Assembly> GetViewModelAssemblies() => Enumerable.Empty<Assembly>();

        protected virtual void InitializeFirstChance()
        {
        }

        protected virtual void InitializeLastChance()
        {
        }

        /// <summary>Each view class in the view assemblies, keyed by the view-model type it is written for.</summary>
        protected virtual IDictionary<Type, Type> InitializeLookupDictionary()
        {
            var lookup = new Dictionary<Type, Type>();
            foreach (var assembly in GetViewAssemblies().Where(a => a != null).Distinct())
            {
                foreach (var type in LoadableTypes(assembly))
                {
                    if (type.IsAbstract || type.IsInterface || type.ContainsGenericParameters)
                        continue;

                    var viewModelType = MvxViewModelTypeFinder.FindTypeOrNull(type);
                    if (viewModelType != null && !lookup.ContainsKey(viewModelType))
                        lookup[viewModelType] = type;
                }
            }

            return lookup;
        }

        protected virtual IMvxViewPresenter CreateViewPresenter() => new MvxAndroidViewPresenter();

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    public abstract class MvxAndroidSetup<TApplication> : MvxAndroidSetup
        where TApplication : class, IMvxApplication, new()
    {
        protected override IMvxApplication CreateApp() => Mvx.IoCProvider.IoCConstruct<TApplication>();

        public override IEnumerable<Assembly> GetViewModelAssemblies() => new[] { typeof(TApplication).Assembly };
    }
}
