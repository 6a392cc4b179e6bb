/*
 * Builds the binding functions that connect an ElementStepCounterView to a view-model property.
 * GetBindToPropertyInfo resolves the request's expression to a PropertyInfo through the injected
 * IExpressionInspector. CreateBindingFunctions then checks that the property is typed exactly as
 * ElementStepCounterViewModel. On a match it returns a single deferred function, which asks an
 * IBinder to route each property value into the view's SetUp and returns the binding's
 * IDisposable. Any other property type throws at once.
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
    public class ElementStepCounterBindingFunctionBuilder : IBindingFunctionBuilder<ElementStepCounterView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementStepCounterBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }
        
        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementStepCounterView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A null result here means the request carried no expression, and it leads straight to
            // the exception branch below.
            PropertyInfo bindToPropertyInfo = GetBindToPropertyInfo(request);

            // The comparison is exact, so a property declared with a derived or base type does not
            // qualify.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementStepCounterViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // The pattern match drops null and values of other runtime types, so SetUp
                        // only ever receives a real ElementStepCounterViewModel.
                        if (vm is ElementStepCounterViewModel elementStepCounterValueViewModel)
                        {
                            request.UIControl.SetUp(elementStepCounterValueViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementStepCounterView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }

        /// <summary>
        /// Returns null instead of calling the inspector when the request has no expression.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<ElementStepCounterView, TBindTo> request) where TBindTo : class
        {
            PropertyInfo bindToPropertyInfo = null;
            if (request.BindToExpression != null)
            {
                bindToPropertyInfo = _expressionInspector.GetPropertyInfo(request.BindToExpression);
            }
            return bindToPropertyInfo;
        }
    }

}
