// Stand-in for MvvmCross (not served here): the one setup of the process, made from the setup type that the
// Android application class registered, and initialised once.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;

namespace MvvmCross.Platforms.Android.Core
{
    public class MvxAndroidSetupSingleton
    {
        private static readonly object Lock = new object();
        private static Type _setupType;
        private static MvxAndroidSetupSingleton _instance;

        private readonly object _initLock = new object();
        private bool _initialized;
        private bool _initializing;

        public MvxAndroidSetup Setup { get; }

        private MvxAndroidSetupSingleton(MvxAndroidSetup setup)
        {
            Setup = setup;
        }

        /// <summary>
        /// The application class registers its setup type when it is made, once per process on a device; a
        /// new application class here is a new process, so the setup of an earlier one is dropped.
        /// </summary>
        public static void RegisterSetupType<TMvxAndroidSetup>() where TMvxAndroidSetup : MvxAndroidSetup, new()
        {
            lock (Lock)
            {
                _setupType = typeof(TMvxAndroidSetup);
                _instance = null;
            }
        }

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (Lock)
            {
                if (_instance != null)
                    return _instance;

                var setup = (MvxAndroidSetup)Activator.CreateInstance(_setupType ?? FindSetupType());
                setup.PlatformInitialize(applicationContext);
                _instance = new MvxAndroidSetupSingleton(setup);
                return _instance;
            }
        }

        /// <summary>Runs the setup once; later calls (and calls made from within the setup) return at once.</summary>
        public void EnsureInitialized()
        {
            lock (_initLock)
            {
                if (_initialized || _initializing)
                    return;

                _initializing = true;
                try
                {
                    Setup.InitializePrimary();
                    Setup.InitializeSecondary();
                    _initialized = true;
                }
                finally
                {
                    _initializing = false;
                }
            }
        }

        /// <summary>Without a registered type: the one concrete setup class with a parameterless constructor in the loaded assemblies.</summary>
        private static Type FindSetupType()
        {
            var candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic)
                .SelectMany(a =>
                {
                    try
                    {
                        return a.GetTypes();
                    }
                    catch (ReflectionTypeLoadException e)
                    {
                        return e.Types.Where(t => t != null).ToArray();
                    }
                })
                .Where(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                            && t.GetConstructor(Type.EmptyTypes) != null)
                .ToList();

            if (candidates.Count != 1)
                throw new InvalidOperationException($"Cannot pick the MvvmCross setup: {candidates.Count} setup classes found and none registered");
            return candidates[0];
        }
    }
}
