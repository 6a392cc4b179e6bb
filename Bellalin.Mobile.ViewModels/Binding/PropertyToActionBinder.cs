/*
 * Pushes a source object's property value into a callback. Bind checks the inputs, subscribes
 * weakly to the source's PropertyChanged event when one exists, and then calls the action once
 * with the current value. Each later notice that names that property, or names none, reads the
 * property again by reflection and calls the action again. Dispose removes the subscription, and
 * UnbindIfRelatedTo does the same but compares only the source.
 */
using System;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Error.Exception;
using Bellalin.Mobile.Application.Support.Logging;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public class PropertyToActionBinder<TSource, TDataType> : IBinding where TSource : class
    {
        /// <summary>
        /// Null until Bind finds a PropertyChanged event; Dispose allows for null, so it may run
        /// before Bind or for a source without the event.
        /// </summary>
        private WeakEventSubscription _onPropertyChangedSubscription;

        private readonly TSource _source;
        private readonly PropertyInfo _sourcePropertyInfo;
        private readonly Action<TDataType> _destinationAction;

        /// <summary>
        /// True only after Bind has subscribed and made the first action call; Dispose sets it back
        /// to false.
        /// </summary>
        public bool IsBound { get; internal set; }

        public TSource Source => _source;

        public PropertyInfo SourcePropertyInfo => _sourcePropertyInfo;

        public Action<TDataType> DestinationAction => _destinationAction;

        public PropertyToActionBinder(TSource source, PropertyInfo sourcePropertyInfo, Action<TDataType> destinationAction)
        {
            _source = source;
            _sourcePropertyInfo = sourcePropertyInfo;
            _destinationAction = destinationAction;
        }

        public void Bind()
        {
            Throw.IfNull(_source, "source");
            Throw.IfNull(_sourcePropertyInfo, "source property info");
            Throw.IfNull(_destinationAction, "destination action");

            // Uses assignability, not equality: a string property with TDataType object passes,
            // while an int property with TDataType string throws.
            if (!typeof(TDataType).IsAssignableFrom(_sourcePropertyInfo.PropertyType))
                throw new ArgumentException($"Property {_sourcePropertyInfo.Name} is not of type {typeof(TDataType)}");

            if (typeof(TSource).GetProperty(_sourcePropertyInfo.Name) == null)
                throw new ArgumentException($"Type {typeof(TSource)} does not have a property named " + _sourcePropertyInfo.Name);

            // Rejects a PropertyInfo taken from an unrelated type that merely shares a property
            // name with TSource.
            if (!_sourcePropertyInfo.DeclaringType.IsAssignableFrom(typeof(TSource)))
                throw new ArgumentException($"Provided source property info does not relate to {typeof(TSource)}");

            // Target is null for a static callback, so the method's declaring type is logged instead.
            Logger.Log("Binding property " + _sourcePropertyInfo.Name + " from " + _source.GetType().Name + " to " + _destinationAction.Method.Name + " on " + (_destinationAction.Target?.GetType() ?? _destinationAction.Method.DeclaringType)?.Name);

            if (WeakEventSubscription.CanCreateForPropertyChangedEvent(_source))
            {
                _onPropertyChangedSubscription = WeakEventSubscription.Create(_source, OnPropertyChanged);
            }
            else
            {
                Logger.Log(_source.GetType().Name  + " does not define the OnPropertyChangedEvent, " + _destinationAction.Method.Name +
                           " will be invoked using the inital value of the source but will not be invoked if it changes");
            }

            // Reading after subscribing means no change can slip between the initial value and the
            // first notice.
            _destinationAction((TDataType)_sourcePropertyInfo.GetValue(_source));

            IsBound = true;
        }

        public void UnbindIfRelatedTo(object boundObject)
        {
            Throw.IfNull(boundObject, nameof(boundObject));

            // Both operands are reference types, so this is a reference comparison; only the
            // source is matched.
            if (Source == boundObject)
            {
                Dispose();
            }
        }

        /// <summary>
        /// Calling this again does nothing more, because the subscription only removes its handler
        /// while it is still marked subscribed.
        /// </summary>
        public void Dispose()
        {
            _onPropertyChangedSubscription?.Dispose();
            IsBound = false;
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // A null or empty property name means that all properties changed.
            if (args.PropertyName == _sourcePropertyInfo.Name || string.IsNullOrEmpty(args.PropertyName))
            {
                _destinationAction((TDataType)_sourcePropertyInfo.GetValue(_source));
            }
        }
    }
}
