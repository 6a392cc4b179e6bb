using Bellalin.Mobile.Application.Support.Injection.Container;
using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Injection
{
    /// <summary>
    /// Simplifies access to the container from within the application and allows non-resolution of types
    /// registered to the container. This is useful to avoid unecessary exceptions due to types not being
    /// registered to the container.
    /// </summary>
    /// <remarks>
    /// This is useful for any logic that creates type prior to Application.Start being called.
    /// It should not be used directly, and is better to have the prism initialization logic inject it.
    /// </remarks>
    public class LazyResolver : ILazyResolver
    {
        #region Attributes

        /// <summary>
        /// The container is captured once at construction; resolution happens only when a method is
        /// called, which is what makes the access lazy.
        /// </summary>
        private readonly IAppContainer _appContainer;

        #endregion

        #region Setup

        /// <summary>
        /// Initializes an instance of the <see cref="LazyResolver" />.
        /// </summary>
        /// <param name="appContainer">The Prism IoC container.</param>
        public LazyResolver(IAppContainer appContainer)
        {
            _appContainer = appContainer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Tries to get an instance of a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to return an instance of.</typeparam>
        /// <param name="abstraction">The returned instance.</param>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if instance available, else false.</returns>
        public bool TryResolve<TAbstraction>(out TAbstraction abstraction, string name = null) where TAbstraction : class
        {
            var resolved = false;
            // Checking CanResolve first avoids the exception Resolve would raise for an
            // unregistered type or name.
            if (_appContainer.CanResolve<TAbstraction>(name))
            {
                // The check and the resolve are separate container calls, so a registration
                // removed in between still surfaces as a failure from Resolve.
                abstraction = _appContainer.Resolve<TAbstraction>(name);
                resolved = true;
            }
            else
            {
                // An out parameter must be assigned on every path, so the miss case sets it to
                // null explicitly.
                abstraction = null;
            }
            return resolved;
        }

        /// <summary>
        /// Tries to get all instances of a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to return instances for.</typeparam>
        /// <param name="abstractions">The returned instances.</param>
        /// <returns>True if instances available, else false.</returns>
        public bool TryResolveAll<TAbstraction>(out IList<TAbstraction> abstractions) where TAbstraction : class
        {
            var resolved = false;
            // No name is passed, so this checks only the default registration; a type registered
            // solely under names reports false here and yields an empty list.
            if (_appContainer.CanResolve<TAbstraction>())
            {
                abstractions = _appContainer.ResolveAll<TAbstraction>();
                resolved = true;
            }
            else
            {
                // On a miss the caller gets an empty list rather than null, so the result can be
                // enumerated without a null check.
                abstractions = new List<TAbstraction>();
            }
            return resolved;
        }

        /// <summary>
        /// Returns whether or not a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to check for.</typeparam>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type available, else false.</returns>
        public bool CanResolve<TAbstraction>(string name = null) where TAbstraction : class
        {
            return _appContainer.CanResolve<TAbstraction>(name);
        }

        /// <summary>
        /// Resolves an instance of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to resolve.</typeparam>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>An instance of the requested type.</returns>
        public TAbstraction Resolve<TAbstraction>(string name = null) where TAbstraction : class
        {
            // Unlike TryResolve, this does not check registration first, so an unregistered type
            // fails the way the container fails.
            return _appContainer.Resolve<TAbstraction>(name);
        }

        /// <summary>
        /// Resolves all instances of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to resolve.</typeparam>
        /// <returns>An instance of the requested type.</returns>
        public IList<TAbstraction> ResolveAll<TAbstraction>() where TAbstraction : class
        {
            // No registration check is made here either; the empty-list fallback exists only in
            // TryResolveAll.
            return _appContainer.ResolveAll<TAbstraction>();
        }
        #endregion
    }

    /// <summary>
    /// Simplifies access to the container from within the application and allows non-resolution of types
    /// registered to the container. This is useful to avoid unecessary exceptions due to types not being
    /// registered to the container.
    /// </summary>
    /// <remarks>
    /// This is useful for any logic that creates type prior to Application.Start being called.
    /// It should not be used directly, and is better to have the initialization logic initializes inject it.
    /// </remarks>
    /// <typeparam name="TAbstraction"></typeparam>
    public class LazyResolver<TAbstraction> : ILazyResolver<TAbstraction> where TAbstraction : class
    {
        #region Attributes

        /// <summary>
        /// The generic form fixes the abstraction at construction, so one instance of this class
        /// serves exactly one type.
        /// </summary>
        private readonly IAppContainer _appContainer;

        #endregion

        #region Setup

        /// <summary>
        /// Initializes an instance of the <see cref="LazyResolver{TAbstraction}" />.
        /// </summary>
        /// <param name="appContainer">The Prism IoC container.</param>
        public LazyResolver(IAppContainer appContainer)
        {
            _appContainer = appContainer;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Tries to get an instance of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="abstraction">The returned instance.</param>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type instance available, else false.</returns>
        public bool TryResolve(out TAbstraction abstraction, string name = null)
        {
            var resolved = false;
            // Same guard as the non-generic TryResolve: check first so a missing registration
            // returns false instead of throwing.
            if (_appContainer.CanResolve<TAbstraction>(name))
            {
                abstraction = _appContainer.Resolve<TAbstraction>(name);
                resolved = true;
            }
            else
            {
                abstraction = null;
            }
            return resolved;
        }

        /// <summary>
        /// Tries to get all instances of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="abstractions">The returned instances.</param>
        /// <returns>True if type instances available, else false.</returns>
        public bool TryResolveAll(out IList<TAbstraction> abstractions)
        {
            var resolved = false;
            // Checks the unnamed registration only, the same rule as the non-generic
            // TryResolveAll.
            if (_appContainer.CanResolve<TAbstraction>())
            {
                abstractions = _appContainer.ResolveAll<TAbstraction>();
                resolved = true;
            }
            else
            {
                // Returns an empty list, never null, when nothing is registered.
                abstractions = new List<TAbstraction>();
            }
            return resolved;
        }

        /// <summary>
        /// Returns whether or not the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type instance available, else false.</returns>
        public bool CanResolve(string name = null)
        {
            return _appContainer.CanResolve<TAbstraction>(name);
        }

        /// <summary>
        /// Resolves an instance of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>The requested type instance.</returns>
        public TAbstraction Resolve(string name = null)
        {
            return _appContainer.Resolve<TAbstraction>(name);
        }

        /// <summary>
        /// Resolves all instances of a predefined type.
        /// </summary>
        /// <returns>The requested type instances.</returns>
        public IList<TAbstraction> ResolveAll()
        {
            return _appContainer.ResolveAll<TAbstraction>();
        }

        #endregion
    }
}
