using System;

namespace Bellalin.Mobile.Application.Support.Injection.Container
{
  using System.Collections.Generic;

  /// <summary>
  ///   This interface is used to wrap a container and hide the underlying
  ///   container (Unity/Prism).
  /// </summary>
  public interface IAppContainer
  {
    /// <summary>
    ///   Registers a type mapping with the Container. Any resolve call for the abstraction will always return the same instance.
    /// </summary>
    void RegisterType<TAbstraction, TImplementation>(string name = null) 
        where TAbstraction : class 
        where TImplementation : class, TAbstraction;

    /// <summary>
    ///   Registers a type mapping with the Container. Any resolve call for the abstraction will always return the same instance.
    /// </summary>
    /// <param name = "abstraction">Type mapping abstraction</param>
    /// <param name = "implementation">Type mapping implementation</param>
    void RegisterType(Type abstraction, Type implementation);

    /// <summary>
    ///   Replaces any registered type of the abstraction type.
    /// </summary>
    void ReplaceRegisteredType<TAbstraction, TImplementation>(string name = null)
        where TAbstraction : class 
        where TImplementation : class, TAbstraction;

    /// <summary>
    ///   Replaces any registered type of the abstraction type.
    /// </summary>
    void ReplaceRegisteredType(Type abstraction, Type implementation);

    /// <summary>
    ///   Registers a type instance with the Container. Any resolve call for the abstraction will always return the same instance.
    /// </summary>
    /// <param name = "implementation">Type mapping implementation</param>
    void RegisterInstance<TAbstraction>(TAbstraction implementation, string name = null) 
        where TAbstraction : class ;

    /// <summary>
    ///   Registers a type instance with the Container. Any resolve call for the abstraction will always return the same instance.
    /// </summary>
    /// <param name = "abstraction">Type mapping abstraction</param>
    /// <param name = "implementation">Type mapping implementation</param>
    void RegisterInstance(Type abstraction, object implementation);

    /// <summary>
    ///   Replaces any registered type of the abstraction type.
    /// </summary>
    void ReplaceRegisteredInstance<TAbstraction>(TAbstraction implementation, string name = null)
        where TAbstraction : class; 

    /// <summary>
    ///   Replaces any registered type of the abstraction type.
    /// </summary>
    void ReplaceRegisteredInstance(Type abstraction, object implementation);

    /// <summary>
    ///   Registers an instance with the Container. Container will lazily instantiate upon being requested.
    /// </summary>
    void RegisterInstance<TAbstraction, TImplementation>() 
        where TAbstraction : class 
        where TImplementation : class, TAbstraction;

    /// <summary>
    ///   Registers an instance with the Container. Container will lazily instantiate upon being requested.
    /// </summary>
    void LazyRegisterInstance<TAbstraction, TImplementation>() 
        where TAbstraction : class 
        where TImplementation : class, TAbstraction;

    /// <summary>
    ///   Registers an instance with the Container for two abstraction mapping. Container will lazily instantiate upon being requested.
    /// </summary>
    void LazyRegisterInstance<TAbstraction1, TAbstraction2, TImplementation>() 
        where TAbstraction1 : class 
        where TAbstraction2 : class
        where TImplementation : class, TAbstraction1, TAbstraction2;

    /// <summary>
    ///   Removes a registered abstraction type mapping from the Container.
    /// </summary>
    /// <param name = "name">The registered type name</param>
    void RemoveRegisteredType<TAbstraction>(string name);

    /// <summary>
    ///   Use this method to construct a type that requires external resolution.
    /// </summary>
    /// <returns>A constructed type instance.</returns>
    TAbstraction ConstructInstance<TAbstraction>() where TAbstraction : class;

    /// <summary>
    ///   Use this method to construct a type that requires external resolution.
    /// </summary>
    /// <returns>A constructed type instance.</returns>
    object ConstructInstance(Type type);

    /// <summary>
    ///   Use this method to check whether a type can be resolved.
    /// </summary>
    /// <returns>True if the type can be resolved, else false.</returns>
    bool CanResolve<TAbstraction>(string name = null) where TAbstraction : class;

    /// <summary>
    ///   Use this method to check whether a type can be resolved.
    /// </summary>
    /// <returns>True if the type can be resolved, else false.</returns>
    bool CanResolve(Type type, string name = null);

    /// <summary>
    ///   Use this method to get a type instance and fire production side effects
    /// </summary>
    /// <returns>The requested type abstraction</returns>
    TAbstraction Resolve<TAbstraction>(string name = null) where TAbstraction : class;

    /// <summary>
    ///   Use this method to get a type instance and fire production side effects
    /// </summary>
    /// <returns>The requested type abstraction</returns>
    object Resolve(Type type, string name = null);

    /// <summary>
    /// Gets all instances of a type.
    /// <typeparam name="TAbstraction">The type abstraction.</typeparam>
    /// </summary>
    IList<TAbstraction> ResolveAll<TAbstraction>() where TAbstraction : class;

    /// <summary>
    /// Registers a lazy resolver with the container
    /// </summary>
    void RegisterLazyResolver<TAbstraction>() where TAbstraction : class;
  }
}
