namespace Bellalin.Mobile.Application.Support.Injection
{
    /// <summary>
    /// Provides lazy access to the container from within the application.
    /// </summary>
    public interface ILazyConstructor
    {
        /// <summary>
        /// Constructs an instance of the specified type using the registered container.
        /// </summary>
        /// <typeparam name="TAbstraction">The type to construct.</typeparam>
        /// <returns>An instance of the requested type.</returns>
        TAbstraction Construct<TAbstraction>() where TAbstraction : class;

        /// <summary>
        /// Constructs an instance of the specified type using the registered container.
        /// </summary>
        /// <param name="type">The type to construct.</param>
        /// <returns>An instance of the requested type.</returns>
        object Construct(System.Type type);
    }
}
