/*
 * Turns a binding request for an ElementSegmentedControlView into a list of deferred binding
 * functions. CreateBindingFunctions uses the injected IExpressionInspector to find the
 * PropertyInfo behind the request's expression. It accepts the request only when that property's
 * declared type is ElementSegmentedControlViewModel. It then adds one function that takes an
 * IBinder, registers a property-to-action binding on the request's source object, and returns that
 * binding's IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementSegmentedControlViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementSegmentedControlView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementSegmentedControlViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementSegmentedControlView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // When the request has no expression, the PropertyInfo stays null, so the type check
            // below fails and the request ends in a BindingException.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // The types must be exactly equal, so a property declared as a base class, a subclass
            // or object is rejected.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementSegmentedControlViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // A null value or a value of any other type skips SetUp, so the control is
                        // left as it was.
                        if (vm is ElementSegmentedControlViewModel elementSegmentedControlViewModel)
                        {
                            request.UIControl.SetUp(elementSegmentedControlViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementSegmentedControlView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
