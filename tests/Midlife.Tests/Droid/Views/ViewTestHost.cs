using Android.Hosting;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Injection.Container.Autofac;
using Bellalin.Mobile.Application.Support.Mvx.Injection;
using Midlife.Tests.ViewModels;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;
using AppStoreModule = Bellalin.Mobile.Components.AppStore.Droid.Injection.Module.Module;
using FirebaseModule = Bellalin.Mobile.Components.Firebase.Droid.Injection.Module.Module;
using BindingModule = Bellalin.Mobile.Views.Droid.Mvx.Binding.Injection.Module.Module;
using NavigationModule = Bellalin.Mobile.Views.Droid.Mvx.Navigation.Injection.Module.Module;

namespace Midlife.Tests.Droid.Views
{
    /// <summary>
    /// The app started as in ViewModels/ViewModelTestHost, with the binding, navigation, app store and
    /// Firebase modules of Midlife.Droid added (the app's setup adds every module of its assemblies) and MvvmCross set up
    /// as the app's setup does, on a fresh Android stand-in whose UI thread is the test's thread.
    /// </summary>
    internal static class ViewTestHost
    {
        /// <summary>
        /// The MvvmCross setup that the first activity runs when no application class named one: the
        /// app is already started here, so nothing is left for it to do.
        /// </summary>
        public sealed class StartedAppSetup : MvxAndroidSetup
        {
            public override void InitializePrimary()
            {
            }

            public override void InitializeSecondary()
            {
            }

            protected override IMvxApplication CreateApp() => null;
        }

        public static ViewModelTestHost Start()
        {
            var host = ViewModelTestHost.Start();
            var container = (AutofacAppContainer)host.Resolve<IAppContainer>();
            new BindingModule().RegisterWithContainer(container);
            new NavigationModule().RegisterWithContainer(container);
            new AppStoreModule().RegisterWithContainer(container);
            new FirebaseModule().RegisterWithContainer(container);

            // MvvmCross with the property injection that the app's setup (BaseMvxDroidSetup) gives it,
            // resolving from the app's container as BaseMvxApplication makes it do.
            var ioc = MvxIoCProvider.Initialize(new MvxIocOptions
            {
                PropertyInjectorOptions = MvxPropertyInjectorOptions.MvxInject,
                PropertyInjectorType = typeof(CustomMvxPropertyInjector)
            });
            foreach (var type in container.RegisteredTypes)
            {
                ioc.RegisterType(type, () => container.Resolve(type));
            }

            ioc.RegisterSingleton<IMvxAndroidCurrentTopActivity>(new MvxAndroidCurrentTopActivity());

            AndroidHost.Reset();
            AndroidHost.MainContext.BindToCurrentThread();
            DroidTestHost.StartAndroid();
            MvxAndroidSetupSingleton.RegisterSetupType<StartedAppSetup>();
            return host;
        }
    }
}
