/*
 * Checks that the Android assembly loader finds the app's platform, core and BDD support
 * assemblies, either from an app name passed in or, without one, from the running Android
 * application. Each expected assembly is taken from a type known to live in it, and Assert.Same
 * compares identity, not names.
 */
using System;
using Android.Runtime;
using Bellalin.Mobile.Application.Support.Droid.Reflection;
using Bellalin.Mobile.Components.Data.KeyValue.Droid;
using Xunit;

namespace Midlife.Tests.Droid
{
    public class DroidAssemblyLoaderTests
    {
        private static readonly System.Reflection.Assembly Core = typeof(Midlife.Core.App).Assembly;
        private static readonly System.Reflection.Assembly Platform = typeof(SharedPreferencesStore).Assembly;

        [Fact]
        public void TheAppNameThatSetupGivesFindsThePlatformAndCoreAssemblies()
        {
            var loader = new DroidAssemblyLoader("Midlife");

            Assert.Same(Platform, loader.LoadAppPlatformProject());
            Assert.Same(Core, loader.LoadAppCoreProject());
            // The app assemblies gathered from the platform project include the core one.
            Assert.Contains(Core, loader.LoadBellalinAssemblies(loader.LoadAppPlatformProject()).AppAssemblies);
        }

        [Fact]
        public void WithoutANameTheRunningApplicationNamesTheApp()
        {
            // A zero handle with DoNotTransfer creates the application object without a native
            // peer; the nameless loader then takes the app name from it.
            DroidTestHost.StartAndroid(new Midlife.Droid.CustomApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer));

            Assert.Same(Core, new DroidAssemblyLoader().LoadAppCoreProject());
        }

        [Fact]
        public void TheBddSupportProjectIsTheAssemblyHoldingTheAppsShortcuts()
        {
            Assert.Same(typeof(Midlife.Bdd.Support.Shortcuts.OnboardedUserShortcut).Assembly,
                        new DroidAssemblyLoader("Midlife").LoadAppBddSupportProject());
        }
    }
}
