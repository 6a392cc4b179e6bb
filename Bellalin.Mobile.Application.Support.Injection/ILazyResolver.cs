using System.Collections.Generic;

namespace Bellalin.Mobile.Application.Support.Injection
{
    /// <summary>
    /// Simplifies access to the container from within the application and allows non-resolution of types
    /// registered to the container.
    /// </summary>
    public interface ILazyResolver
    {
        /// <summary>
        /// Tries to get an instance of a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to return an instance of.</typeparam>
        /// <param name="abstraction">The returned instance.</param>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if instance available, else false.</returns>
        bool TryResolve<TAbstraction>(out TAbstraction abstraction, string name = null) where TAbstraction : class;

        /// <summary>
        /// Tries to get all instances of a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to return instances for.</typeparam>
        /// <param name="abstractions">The returned instances.</param>
        /// <returns>True if instances available, else false.</returns>
        bool TryResolveAll<TAbstraction>(out IList<TAbstraction> abstractions) where TAbstraction : class;

        /// <summary>
        /// Returns whether or not a type registered to the container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to check for.</typeparam>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type available, else false.</returns>
        bool CanResolve<TAbstraction>(string name = null) where TAbstraction : class;

        /// <summary>
        /// Resolves an instance of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to resolve.</typeparam>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>An instance of the requested type.</returns>
        TAbstraction Resolve<TAbstraction>(string name = null) where TAbstraction : class;

        /// <summary>
        /// Resolves all instances of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to resolve.</typeparam>
        /// <returns>An instance of the requested type.</returns>
        IList<TAbstraction> ResolveAll<TAbstraction>() where TAbstraction : class;
    }

    /// <summary>
    /// Simplifies access to the container from within the application and allows non-resolution of types
    /// registered to the container.
    /// </summary>
    /// <typeparam name="TAbstraction">The type to resolve.</typeparam>
    public interface ILazyResolver<TAbstraction> where TAbstraction : class
    {
        /// <summary>
        /// Tries to get an instance of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="abstraction">The returned instance.</param>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type instance available, else false.</returns>
        bool TryResolve(out TAbstraction abstraction, string name = null);

        /// <summary>
        /// Tries to get all instances of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="abstractions">The returned instances.</param>
        /// <returns>True if type instances available, else false.</returns>
        bool TryResolveAll(out IList<TAbstraction> abstractions);

        /// <summary>
        /// Returns whether or not the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>True if type instance available, else false.</returns>
        bool CanResolve(string name = null);

        /// <summary>
        /// Resolves an instance of the predefined type registered in this type's definition.
        /// </summary>
        /// <param name="name">The optional registered name associated with the type being resolved.</param>
        /// <returns>The requested type instance.</returns>
        TAbstraction Resolve(string name = null);

        /// <summary>
        /// Resolves all instances of a predefined type.
        /// </summary>
        /// <returns>The requested type instances.</returns>
        IList<TAbstraction> ResolveAll();
    }
}
