using Bellalin.Mobile.Application.Support.Injection.Container;

namespace Bellalin.Mobile.Application.Support.Injection
{
    /// <summary>
    /// Provides lazy access to the container from within the application. This is useful for initial configuration that executes before
    /// the custom IOC has been initialized.
    /// </summary>
    /// <remarks>
    /// This is useful for any logic that creates instance prior to Application.Start being called.
    /// It should not be used directly, and is better to have the prism initialization logic inject it.
    /// </remarks>
    public class LazyConstructor : ILazyConstructor
    {
        #region Attributes

        /// <summary>
        /// Holds the container as given; the constructor does not check it, so a null container
        /// only fails on the first Construct call.
        /// </summary>
        private readonly IAppContainer _appContainer;

        #endregion

        #region Setup

        /// <summary>
        /// Initializes an instance of the <see cref="LazyConstructor" />.
        /// </summary>
        /// <param name="appContainer">The Prism IoC container.</param>
        public LazyConstructor(IAppContainer appContainer)
        {
            _appContainer = appContainer;
        }

        #endregion

        #region Construction

        /// <summary>
        /// Constructs an instance of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to construct.</typeparam>
        /// <returns>An instance of the requested type.</returns>
        public TAbstraction Construct<TAbstraction>() where TAbstraction : class
        {
            // Every call goes straight to the container, so whether each call returns a fresh
            // object is decided by the container, not by this class.
            return _appContainer.ConstructInstance<TAbstraction>();
        }

        /// <summary>
        /// Constructs an instance of the specified type using the registered container.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>An instance of the requested type.</returns>
        public object Construct(System.Type type)
        {
            // The non-generic overload passes the runtime type unchanged, so no class constraint
            // is enforced here as in the generic form.
            return _appContainer.ConstructInstance(type);
        }

        #endregion
    }
}
