/*
 * Builds the binding through which an ElementRoundelView tracks a view-model property of type
 * ElementRoundelViewModel. The property named by the request's expression is resolved first. A
 * match produces a single deferred function that registers a property-to-action binding on the
 * binder that runs it, passing each value to the view's SetUp. A mismatch or a missing expression
 * throws a BindingException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementRoundelViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementRoundelView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementRoundelViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementRoundelView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // With no expression bindToPropertyInfo is null, and the null-conditional comparison
            // is then false.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementRoundelViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // A null value is filtered out here and the roundel is not reset.
                        if (vm is ElementRoundelViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementRoundelView to {request.BindTo.GetType().Name}");
            }

            // The list always holds exactly one function when it is returned.
            return functionList;
        }
    }
}
