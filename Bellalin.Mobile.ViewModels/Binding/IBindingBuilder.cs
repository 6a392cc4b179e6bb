namespace Bellalin.Mobile.ViewModels.Binding
{
    /// <summary>
    /// Builds chains of unstarted bindings.
    /// </summary>
    public interface IBindingBuilder
    {
        /// <summary>
        /// Sets the binder to use.
        /// </summary>
        void SetBinder(IBinder binder);

        /// <summary>
        /// Starts a new chain, picking the types involved in the relation.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> Using<TSource, TDestination>()
            where TSource : class
            where TDestination : class;

        /// <summary>
        /// Removes all bindings related to the specified bound object.
        /// </summary>
        void RemoveBindingsRelatedTo(object boundObject);
    }
}
