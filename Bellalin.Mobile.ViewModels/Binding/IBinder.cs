/*
 * Declares how bindings are built from description objects for property-to-action,
 * property-to-property and event links. Each returns an IDisposable that ends the binding. A
 * shared CompositeDisposable holder can be set, and bindings tied to a given object can be removed
 * together.
 */
using System;
using System.Reactive.Disposables;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public interface IBinder
    {
        void SetBindingsHolder(CompositeDisposable holder);

        IDisposable BindPropertyToAction<TSource, TDataType>(PropertyToActionBindingDescription<TSource, TDataType> description) where TSource : class;

        IDisposable BindPropertyToProperty<TSource, TDestination, TDataType>(PropertyToPropertyBindingDescription<TSource, TDestination, TDataType> description) where TSource : class where TDestination : class;

        IDisposable BindEventToCommand(EventToCommandBindingDescription description);

        IDisposable BindEventToCommandProperty(EventToCommandPropertyBindingDescription description);

        IDisposable BindEventToAction(EventToActionBindingDescription description);

        void RemoveBindingsRelatedTo(object boundObject);
    }
}
