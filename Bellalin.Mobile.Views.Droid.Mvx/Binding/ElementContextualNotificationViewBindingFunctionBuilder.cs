/*
 * Turns a binding request for an ElementContextualNotificationView into binder callbacks. If the
 * property named by the request's expression is declared exactly as
 * ElementContextualNotificationViewModel, it returns a one-item list. That list's function, once
 * handed a binder, makes the view run SetUp with each value of that property. In every other case
 * it throws a BindingException.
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
    public class ElementContextualNotificationViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementContextualNotificationView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementContextualNotificationViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementContextualNotificationView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            // With no expression this stays null, and the type check below then throws.
            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            if (bindToPropertyInfo?.PropertyType == typeof(ElementContextualNotificationViewModel))
            {
                // This runs only when a binder is supplied later, not while the list is being
                // built.
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // A null or differently typed value fails this test, so SetUp is skipped
                        // and the view keeps its last setup.
                        if (vm is ElementContextualNotificationViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementContextualStatusView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
