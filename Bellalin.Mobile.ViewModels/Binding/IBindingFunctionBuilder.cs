/*
 * Turns a binding request into a list of functions, each creating a disposable binding from a
 * binder.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.ViewModels.Binding
{
    public interface IBindingFunctionBuilder<TUIControl> where TUIControl : class
    {
        IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<TUIControl, TBindTo> request) where TBindTo : class;
    }
}
