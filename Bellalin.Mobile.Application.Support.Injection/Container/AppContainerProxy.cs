using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Injection.Container
{
    /// <summary>
    ///   A proxy class to enable the Shell to rely on the Prism Container. In
    ///   the standalone build this is implemented against UnityContainer.
    ///   Implemented as a Singleton.
    /// </summary>
    public class AppContainerProxy
    {
        #region Attributes
        private readonly IAppContainer _appContainer;

        /// <summary>
        /// Stays null until Create runs and again after Destroy, so callers reading Instance
        /// directly must handle null.
        /// </summary>
        public static AppContainerProxy Instance { get; private set; }

        private static readonly object LockObject = new object();
        #endregion

        #region Singleton management

        /// <summary>
        /// Creates a AppContainerProxy instance.
        /// This class's Create method must be called prior to attempting to
        /// access the singleton Instance.
        /// </summary>
        /// <param name="appContainer"></param>
        public static AppContainerProxy Create(IAppContainer appContainer)
        {
           // The lock makes concurrent Create calls build at most one instance.
           lock(LockObject)
           {
               // A later Create call with a different container is ignored and returns the first
               // proxy.
               if( Instance == null )
               { 
                   Instance = new AppContainerProxy(appContainer);
               }
           }
            // Read outside the lock, so a concurrent Destroy can make this return null.
            return Instance;
        }
        /// <summary>
        /// Destroys the current Singleton Instance
        /// </summary>
        public static void Destroy()
        {
            // Destroy takes no lock, so it can race with Create; the next Create after it builds a
            // new proxy.
            Instance = null;
        }

        private AppContainerProxy(IAppContainer appContainer)
        {
            _appContainer = appContainer;
        }
        #endregion

        #region Methods

        /// <summary>
        ///   Returns whether or not the type matching the supplied type
        ///   argument is registered with the the application container.
        /// </summary>
        public bool CanGetInstance<T>(string name = null) where T : class
        {
            return _appContainer.CanResolve<T>(name);
        }

        /// <summary>
        ///   Returns whether or not the type matching the supplied type
        ///   argument is registered with the the application container.
        /// </summary>
        public bool CanGetInstance(Type type, string name = null)
        {
            return _appContainer.CanResolve(type, name);
        }

        /// <summary>
        ///   Gets an instance of the type from the underlying container.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetInstance<T>(string name = null) where T : class
        {
            return _appContainer.Resolve<T>(name);
        }

        /// <summary>
        ///   Gets an instance of the type from the underlying container.
        /// </summary>
        public object GetInstance(Type type, string name = null)
        {
            return _appContainer.Resolve(type, name);
        }

        /// <summary>
        /// Gets all instances of a type from the underlying container
        /// </summary>
        public IList<T> GetAllInstances<T>() where T : class
        {
            return _appContainer.ResolveAll<T>();
        }

        /// <summary>
        ///   Constructs an instance of the type via the underlying container.
        /// </summary>
        public T ConstructInstance<T>() where T : class
        {
            return _appContainer.ConstructInstance<T>();
        }

        /// <summary>
        ///   Constructs an instance of the type via the underlying container.
        /// </summary>
        public object ConstructInstance(Type type)
        {
            return _appContainer.ConstructInstance(type);
        }

        /// <summary>
        ///   Attempts to get an instance of the type identified by the supplied
        ///   type parameter from the underlying container. If it's not present
        ///   in the underlying container, then the instance parameter will be
        ///   null and the method will return False, otherwise the method will
        ///   return True and the instance parameter will be set to it's value.
        /// </summary>
        public bool TryGetInstance<T>(out T instance, string name = null) where T : class
        {
            var retVal = false;
            // Set up front so the out value is null on every path where the check fails.
            instance = null;

            // Uses the named registration check, so the name given must match the one the later
            // GetInstance uses.
            if (CanGetInstance<T>(name))
            {
                retVal = true;
                instance = GetInstance<T>(name);
            }

            return retVal;
        }

        /// <summary>
        ///   Attempts to get an instance of the type identified by the supplied
        ///   type parameter from the underlying container. If it's not present
        ///   in the underlying container, then the instance parameter will be
        ///   null and the method will return False, otherwise the method will
        ///   return True and the instance parameter will be set to it's value.
        /// </summary>
        public bool TryGetInstance(Type type, out object instance, string name = null)
        {
            bool retVal  = false;
            // Null by default, so the false return always comes with a null instance.
            instance = null;

            if (CanGetInstance(type, name))
            {
                retVal = true;
                instance = GetInstance(type, name);
            }

            return retVal;
        }

        /// <summary>
        ///   Attempts to get all instances of the type identified by the supplied
        ///   type parameter from the underlying container. If it's not present
        ///   in the underlying container, then the instance parameter will be
        ///   null and the method will return False, otherwise the method will
        ///   return True and the instance parameter will be set to it's value.
        /// </summary>
        public bool TryGetAllInstances<T>(out IList<T> instances) where T : class
        {
            var retVal = false;
            
            // Despite the summary, a miss yields an empty list rather than null, matching the lazy
            // resolvers.
            if (CanGetInstance<T>())
            {
                instances = GetAllInstances<T>();
                retVal = true;
            }
            else
            {
                instances = new List<T>();
            }

            return retVal;
        }
        #endregion
    }
}
