using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Bellalin.Mobile.ViewModels.Binding
{
    /// <summary>
    /// A fluent chain that records a source, a destination, optional properties and a
    /// characteristic. Apply produces the bindings without starting them.
    /// </summary>
    public interface IBindingBuilder<TSource, TDestination> 
        where TSource : class
        where TDestination : class
    {
        /// <summary>
        /// Binds to the specified item.
        /// 
        /// Can only be called once for any given chain.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> Bind(TSource source);

        /// <summary>
        /// Binds to a property of the item.
        /// 
        /// This should not be called more than once on a particular chain.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> Bind(TSource source, Expression<Func<TSource, object>> expression);

        /// <summary>
        /// Binds to the specified destination.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> To(TDestination destination);

        /// <summary>
        /// Binds to a property of the destination.
        /// 
        /// Can only be called once for any given chain.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> To(TDestination destination, Expression<Func<TDestination, object>> expression);

        /// <summary>
        /// Attempts to invert the chain.
        /// 
        /// This will work for simple property to property bindings, and property to action bindings.
        /// 
        /// Otherwise, it will throw an <see cref="InvalidBindingException"/>.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> Invert();

        /// <summary>
        /// Apply a characteristic to the binding.
        /// 
        /// Will throw an <see cref="InvalidBindingException"/> if the destination is the wrong type for the provided characteristic.
        /// </summary>
        /// <exception cref="InvalidBindingException">Thrown if the checker has detected an issue with the binding definition.</exception>
        IBindingBuilder<TSource, TDestination> ForCharacteristic(BoundCharacteristic boundCharacteristic);

        /// <summary>
        /// Applies the build chain.
        /// 
        /// This returns the binding, but does not start it - if you want to start the binding then you need to Bind on the returned binding.
        /// </summary>
        /// <returns>The completed binding.</returns>
        /// <exception cref="Exception.IncompleteBindingException">Thrown if the builder is missing crucial information.</exception>
        IList<IDisposable> Apply();
    }
}
