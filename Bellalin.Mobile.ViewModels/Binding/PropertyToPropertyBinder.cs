/*
 * Copies one property of a source object onto a property of a destination object by reflection.
 * Bind validates both sides, subscribes weakly to the source's PropertyChanged event when it has
 * one, and then copies the current value once. Each later notice that names the source property,
 * or names none, copies the value again through SetDestinationFromSource. Dispose removes the
 * subscription, and UnbindIfRelatedTo does so when given either the source or the destination.
 */
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
using System;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class PropertyToPropertyBinder<TSource, TDestination> : IBinding where TSource : class
    {
        /// <summary>
        /// Stays null when the source has no PropertyChanged event, which leaves a one-time copy;
        /// Dispose allows for null.
        /// </summary>
        private WeakEventSubscription _onPropertyChangedSubscription;

        private readonly TSource _source;
        private readonly PropertyInfo _sourcePropertyInfo;
        private readonly TDestination _destination;
        private readonly PropertyInfo _destinationPropertyInfo;

        /// <summary>
        /// Set to true at the end of Bind, after the first copy; Dispose sets it back to false.
        /// </summary>
        public bool IsBound { get; private set; }

        public TSource Source => _source;

        public PropertyInfo SourcePropertyInfo => _sourcePropertyInfo;

        public TDestination Destination => _destination;

        public PropertyInfo DestinationPropertyInfo => _destinationPropertyInfo;

        public PropertyToPropertyBinder(TSource source, 
                                        PropertyInfo sourcePropertyInfo, 
                                        TDestination destination,
                                        PropertyInfo destinationPropertyInfo)
        {
            _source = source;
            _sourcePropertyInfo = sourcePropertyInfo;
            _destination = destination;
            _destinationPropertyInfo = destinationPropertyInfo;
        }

        public void Bind()
        {
            Throw.IfNull(_source, "source");
            Throw.IfNull(_sourcePropertyInfo, "source property info");
            Throw.IfNull(_destination, "destination");
            Throw.IfNull(_destinationPropertyInfo, "destination property info");

            // The types must be identical, not just assignable: a string source into an object
            // destination throws here, although the action binder accepts a similar pairing.
            if (_sourcePropertyInfo.PropertyType != _destinationPropertyInfo.PropertyType)
                throw new ArgumentException("Property types for " + _sourcePropertyInfo.Name + " and " + _destinationPropertyInfo.Name + " do not match");
                
            if (typeof(TSource).GetProperty(_sourcePropertyInfo.Name) == null)
                throw new ArgumentException($"Type {typeof(TSource)} does not have a property named " + _sourcePropertyInfo.Name);
                
            // Lookups by name use the generic type arguments, so a property that exists only on a
            // runtime subtype fails here.
            if (typeof(TDestination).GetProperty(_destinationPropertyInfo.Name) == null)
                throw new ArgumentException($"Type {typeof(TDestination)} does not have a property named " + _destinationPropertyInfo.Name);

            if (!_sourcePropertyInfo.DeclaringType.IsAssignableFrom(typeof(TSource)))
                throw new ArgumentException($"Provided source property info does not relate to {typeof(TSource)}");
            
            // Guards against a PropertyInfo taken from an unrelated type that has a property of
            // the same name.
            if (!_destinationPropertyInfo.DeclaringType.IsAssignableFrom(typeof(TDestination)))
                throw new ArgumentException($"Provided destination property info does not relate to {typeof(TDestination)}");

            Logger.Log("Binding property " + _sourcePropertyInfo.Name + " from " + _source.GetType().Name + " to property " + _destinationPropertyInfo.Name + " on " + _destination.GetType().Name);

            if (WeakEventSubscription.CanCreateForPropertyChangedEvent(_source))
            {
                _onPropertyChangedSubscription = WeakEventSubscription.Create(_source, OnPropertyChanged);
            }
            else
            {
                Logger.Log(_source.GetType().Name  + " does not define the OnPropertyChangedEvent, " + _destinationPropertyInfo.Name + " will be set to the inital value of the source but will not be updated if it changes");
            }

            // The first copy comes after subscribing, so no change between the two is lost.
            SetDestinationFromSource();

            IsBound = true;
        }

        public void UnbindIfRelatedTo(object boundObject)
        {
            // The cast to object is needed because == cannot compare an unconstrained TDestination
            // with object; a value-type destination is boxed and never matches.
            if (Source == boundObject || (object)Destination == boundObject)
            {
                Dispose();
            }
        }

        public void Dispose()
        {
            _onPropertyChangedSubscription?.Dispose();
            IsBound = false;
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // A null or empty property name means a full refresh, and the value is copied again.
            if (args.PropertyName == _sourcePropertyInfo.Name || string.IsNullOrEmpty(args.PropertyName))
            {
                SetDestinationFromSource();
            }
        }

        /// <summary>
        /// No conversion happens here; Bind already required both property types to be equal, so
        /// the value passes straight through as object.
        /// </summary>
        private void SetDestinationFromSource()
        {
            object valueObject = _sourcePropertyInfo.GetValue(_source);
            _destinationPropertyInfo.SetValue(_destination, valueObject);
        }
    }
}
