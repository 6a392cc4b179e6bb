/*
 * Wires the Android app into the shared MvvmCross setup. A preserved class keeps widget members
 * and platform component types from being trimmed by the linker. Setup creates the App, feeds the
 * view map into the app container and loads the Android config. CreateApp runs Setup on the App
 * and registers LoadDroidSpecificConfig as a callback, so config loading happens when App invokes
 * it. InitializeLookupDictionary hands one view dictionary to both the views container and the
 * navigation map, each fetched from AppContainerProxy.Instance. InitializeFirstChance points
 * ACPCore at the custom application after the base first-chance setup has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using Bellalin.Mobile.Application.Support.Configuration;
using Bellalin.Mobile.Application.Support.Configuration.Models;
using Bellalin.Mobile.Application.Support.Configuration.Secure.Models;
using Bellalin.Mobile.Application.Support.Injection.Container;
using Bellalin.Mobile.Application.Support.Mvx.Droid.Setup;
using Bellalin.Mobile.Components.Analytics.Droid;
using Bellalin.Mobile.Components.AppStore.Droid;
using Bellalin.Mobile.Components.Connectivity.Droid;
using Bellalin.Mobile.Components.Cookies.Droid;
using Bellalin.Mobile.Components.Crypto.Droid;
using Bellalin.Mobile.Components.Data.KeyValue.Droid;
using Bellalin.Mobile.Components.Data.Sqlite.Droid.Connection;
using Bellalin.Mobile.Components.Email.Droid;
using Bellalin.Mobile.Components.Environment.Droid;
using Bellalin.Mobile.Components.Firebase.Droid;
using Bellalin.Mobile.Components.Http.Droid.Connection;
using Bellalin.Mobile.Components.Notifications.Droid;
using Bellalin.Mobile.Components.Notifications.Push.Droid;
using Bellalin.Mobile.Components.Phone.Droid;
using Bellalin.Mobile.Components.Resource.Droid.Loader;
using Bellalin.Mobile.Components.UriInvocation.Droid;
using Bellalin.Mobile.Models;
using Bellalin.Mobile.ViewModels.Navigation;
using Com.Adobe.Marketing.Mobile;
using Com.Qualtrics.Digital;
using Midlife.Core;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace Midlife.Droid
{
    /// <summary>
    /// Preserve with AllMembers keeps every method here through linking. Each method references a
    /// member or type, so the linker sees that member or type as used and keeps it too. The
    /// handlers only touch the member they name.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        /// <summary>
        /// Assigning Text back to itself, or to an empty string when it is null, is enough to
        /// reference both the Click event and the Text property.
        /// </summary>
        public void Include(Android.Widget.Button button) => button.Click += (s, e) => button.Text = button.Text ?? "";
        public void Include(Android.Widget.CheckBox checkBox) => checkBox.CheckedChange += (sender, args) => checkBox.Checked = !checkBox.Checked;
        public void Include(Android.Widget.Switch @switch) => @switch.CheckedChange += (sender, args) => @switch.Checked = !@switch.Checked;
        public void Include(Android.Views.View view) => view.Click += (s, e) => view.ContentDescription = view.ContentDescription ?? "";
        public void Include(Android.Widget.TextView text)
        {
            text.TextChanged += (sender, args) => text.Text = text.Text ?? "";
            text.AfterTextChanged += (sender, args) => text.Text = text.Text ?? "";
            text.Hint = text.Hint ?? "";
        }
        public void Include(Android.Widget.CheckedTextView text)
        {
            text.TextChanged += (sender, args) => text.Text = text.Text ?? "";
            text.Hint = text.Hint ?? "";
        }
        public void Include(Android.Widget.CompoundButton cb) => cb.CheckedChange += (sender, args) => cb.Checked = !cb.Checked;
        public void Include(Android.Widget.SeekBar sb) => sb.ProgressChanged += (sender, args) => sb.Progress = sb.Progress + 1;
        public void Include(Android.App.Activity act) => act.Title = act.Title ?? "";
        /// <summary>
        /// The interpolated string is built and discarded; building it references each property of
        /// the collection-changed event args.
        /// </summary>
        public void Include(System.Collections.Specialized.INotifyCollectionChanged changed) => changed.CollectionChanged += (s, e) => $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}".ToString();
        /// <summary>
        /// References CanExecuteChanged, CanExecute and Execute in one handler, so all three are
        /// kept.
        /// </summary>
        public void Include(System.Windows.Input.ICommand command) => command.CanExecuteChanged += (s, e) => { if (command.CanExecute(null)) command.Execute(null); };
        public void Include(System.ComponentModel.INotifyPropertyChanged changed) => changed.PropertyChanged += (sender, e) => { var whatever = e.PropertyName; };

        /// <summary>
        /// Empty bodies are enough here: naming the component type as a parameter of a preserved
        /// method keeps the type itself.
        /// </summary>
        public void Include(DroidResourceLoader droidResourceLoader)
        {
        }

        public void Include(DroidPhoneDialer droidPhoneDialer)
        {
        }

        public void Include(DroidSqliteConnectionFactory factory)
        {
        }

        public void Include(DroidCrypto crypto)
        {
        }

        public void Include(DroidAnalyticsComponent analyticsComponent)
        {
        }

        public void Include(DroidCookieStore cookieStore)
        {
        }

        public void Include(DroidEmailComposer emailComposer)
        {
        }

        public void Include(DroidAppInfo appInfo)
        {
        }
        
        public void Include(DroidNativeHttpErrorHandler httpErrorHandler)
        {
        }

        public void Include(DroidNotificationGenerator notificationGenerator)
        {
        }

        public void Include(DroidPushTracker notificationTracker)
        {
        }

        public void Include(DroidPushRegistrator pushRegistrator)
        {
        }

        public void Include(DroidUriComponent uriComponent)
        {
        }

        public void Include(DroidAppStoreComponent appStoreComponent)
        {
        }

        public void Include(DroidFirebaseComponent firebaseComponent)
        {
        }


        public void Include(SharedPreferencesStore sharedPreferencesStore)
        {
        }

        public void Include(DroidConnectionChecker connectionChecker)
        {
        }
    }

    /// <summary>
    /// Generic over the MvvmCross application type; the constraint requires a class with a
    /// parameterless constructor, though CreateApp builds App directly.
    /// </summary>
    public class Setup<TApplication> : BaseMvxDroidSetup<TApplication>  where TApplication : class, IMvxApplication, new()
    {
        private const string CommonAssemblyName = "Midlife";
        /// <summary>
        /// Both Android config sections are read from this file, at the Local configuration
        /// location.
        /// </summary>
        private const string AppConfigFilename = "app-config.json";
        private const ConfigurationLocation ConfigLocation = ConfigurationLocation.Local;

        public Setup() : base(CommonAssemblyName)
        {
            
        }
       
        protected override IMvxApplication CreateApp()
        {
            // AssemblyLoader comes from the base setup, the executing assembly is this Android
            // assembly, and the third argument is passed as null.
            var application = new App();
            // ReSharper disable once PossibleNullReferenceException
            application.Setup(AssemblyLoader, Assembly.GetExecutingAssembly(), null);
            // Only registers the callback; LoadDroidSpecificConfig runs when App calls it with its
            // IConfigurationLoader.
            application.SetupPlatformSpecificConfig(LoadDroidSpecificConfig);
            return application;
        }

        protected override IDictionary<Type, Type> InitializeLookupDictionary()
        {
            // The base call must come first because it builds the lookup dictionary that fills
            // both the views container and the navigation map. The same dictionary is then
            // returned, so MvvmCross and the navigation map share one mapping.
            var views = base.InitializeLookupDictionary();

            var container = AppContainerProxy.Instance.GetInstance<IMvxViewsContainer>();
            container.AddAll(views);

            var navigationMap = AppContainerProxy.Instance.GetInstance<INavigationMap>();
            navigationMap.SetMap(views);

            return views;
        }

        protected override void InitializeFirstChance()
        {
            // ACPCore is configured after the base first-chance step and reads
            // CustomApplication.Application, so that static must already be set at this point.
            base.InitializeFirstChance();

            ACPCore.SetWrapperType(WrapperType.Xamarin);
            ACPCore.Application = CustomApplication.Application;
        }
        
        private void LoadDroidSpecificConfig(IConfigurationLoader configLoader)
        {
            // Each section is read from the same file for Platform.Android. The security section
            // is not read from the file; it is registered as an instance with IsSecure set to
            // true.
            configLoader.LoadConfiguration<DiagnosticsConfiguration>(AppConfigFilename, Platform.Android, ConfigLocation);
            configLoader.LoadConfiguration<FirebaseConfiguration>(AppConfigFilename, Platform.Android, ConfigLocation);
            configLoader.LoadConfiguration(new SecurityConfiguration { IsSecure = true });
        }
    }
}
