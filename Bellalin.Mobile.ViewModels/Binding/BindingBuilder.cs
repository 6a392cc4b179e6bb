/*
 * Offers a fluent way to describe a binding between two objects and turn it into real bindings.
 * Using creates a fresh generic builder for each type pair, and that builder captures the current
 * IBinder and the lazy resolver. The generic builder collects the source, destination, optional
 * member expressions, an invert flag and a characteristic. Apply then asks the resolver for a
 * binding function builder keyed on the destination type, falling back to the source type. The
 * functions that builder returns are each run against the IBinder, and their disposables are
 * returned in order.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Injection;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class BindingBuilder : IBindingBuilder
    {
        private IBinder _binder;

        private readonly ILazyResolver _lazyResolver;
        
        public BindingBuilder(ILazyResolver lazyResolver)
        {
            _lazyResolver = lazyResolver;
        }

        /// <summary>
        /// Must be called before Using; each generic builder copies the binder when created, so a
        /// later call does not reach builders already handed out.
        /// </summary>
        public void SetBinder(IBinder binder) => _binder = binder;

        public IBindingBuilder<TSource, TDestination> Using<TSource, TDestination>() where TSource : class where TDestination : class
            => new BindingBuilder<TSource, TDestination>(_binder, _lazyResolver);

        /// <summary>
        /// Delegates directly to the binder, so SetBinder must have been called first.
        /// </summary>
        public void RemoveBindingsRelatedTo(object boundObject) => _binder.RemoveBindingsRelatedTo(boundObject);
    }
    
    
    /// <summary>
    /// Mutable and meant for one fluent chain; calling Bind or To again overwrites the earlier
    /// value.
    /// </summary>
    internal class BindingBuilder<TSource, TDestination> : IBindingBuilder<TSource, TDestination> where TSource : class where TDestination : class
    {
        private TSource _source;

        private Expression<Func<TSource, object>> _sourceExpression;

        private TDestination _destination;
      
        private Expression<Func<TDestination, object>> _destinationExpression;

        private bool _invert;

        private BoundCharacteristic _boundCharacteristic;

        private readonly IBinder _binder;

        private readonly ILazyResolver _lazyResolver;

        internal BindingBuilder(IBinder binder, ILazyResolver lazyResolver)
        {
            _binder = binder;
            _lazyResolver = lazyResolver;
            // Defaults: no inversion and BoundCharacteristic.None unless the chain changes them.
            _boundCharacteristic = BoundCharacteristic.None;
        }

        /// <summary>
        /// Sets only the source object; an expression left by an earlier Bind call with an
        /// expression stays in place.
        /// </summary>
        public IBindingBuilder<TSource, TDestination> Bind(TSource source)
        {
            _source = source;
            return this;
        }

        public IBindingBuilder<TSource, TDestination> Bind(TSource source, Expression<Func<TSource, object>> expression)
        {
            _source = source;
            _sourceExpression = expression;
            return this;
        }

        /// <summary>
        /// Like Bind(source), this leaves any earlier destination expression untouched.
        /// </summary>
        public IBindingBuilder<TSource, TDestination> To(TDestination destination)
        {
            _destination = destination;
            return this;
        }

        public IBindingBuilder<TSource, TDestination> To(TDestination destination, Expression<Func<TDestination, object>> expression)
        {
            _destination = destination;
            _destinationExpression = expression;
            return this;
        }

        public IBindingBuilder<TSource, TDestination> Invert()
        {
            _invert = true;
            return this;
        }

        public IBindingBuilder<TSource, TDestination> ForCharacteristic(BoundCharacteristic boundCharacteristic)
        {
            _boundCharacteristic = boundCharacteristic;
            return this;
        }

        /// <summary>
        /// Fails when either end is missing; expressions are optional and pass through as null.
        /// </summary>
        public IList<IDisposable> Apply()
        {
            Throw.IfAnyAreNull("Source and destination must both be provided.", _source, _destination);

            var bindings = new List<IDisposable>();

            var bindingFunctions = GetBindingFunctions();
         
            foreach (var bindingFunction in bindingFunctions)
            {
               // Functions run in the order the function builder returned them, and each resulting
               // disposable is kept at the same position.
               bindings.Add(bindingFunction.Invoke(_binder));   
            }

            return bindings;
        }

        private IList<Func<IBinder, IDisposable>> GetBindingFunctions()
        {
            var bindingFunctions = new List<Func<IBinder, IDisposable>>();
         
            // The destination type is tried first; if it has a function builder, the destination
            // plays the UIControl role and the source becomes BindTo.
            if (_lazyResolver.TryResolve(out IBindingFunctionBuilder<TDestination> destinationPropertyUITypeBinding))
            {
               bindingFunctions.AddRange(destinationPropertyUITypeBinding.CreateBindingFunctions<TSource>(new BindingRequest<TDestination, TSource>
               {
                  UIControl = _destination,
                  UIControlExpression = _destinationExpression,
                  BindTo = _source,
                  BindToExpression = _sourceExpression,
                  Invert = _invert,
                  BoundCharacteristic = _boundCharacteristic
               }));
            }
            else if (_lazyResolver.TryResolve(out IBindingFunctionBuilder<TSource> sourcePropertyUITypeBinding))
            {
               // Roles swap here: the source becomes the UIControl and the destination the BindTo
               // target, with their expressions swapped to match.
               bindingFunctions.AddRange(sourcePropertyUITypeBinding.CreateBindingFunctions<TDestination>(new BindingRequest<TSource, TDestination>
               {
                  UIControl = _source,
                  UIControlExpression = _sourceExpression,
                  BindTo = _destination,
                  BindToExpression = _destinationExpression,
                  Invert = _invert,
                  BoundCharacteristic = _boundCharacteristic
               }));
            }
            else
            {
               throw new BindingException($"Cannot find binding function builder for destination type: {typeof(TDestination)} " + $"or source type: {typeof(TSource)}");
            }

            return bindingFunctions;
        }
    }
}
