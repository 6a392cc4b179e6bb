/*
 * Builds the single binding an ElementFreeTextInputView accepts: a property declared as
 * ElementFreeTextInputViewModel. The request's expression is resolved through the injected
 * inspector. A match yields a list with one function that, when run against a binder, wires the
 * property so the view's SetUp is called with each value that passes the type test. A missing
 * expression or another property type raises a BindingException.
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
    public class ElementFreeTextInputViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementFreeTextInputView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementFreeTextInputViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementFreeTextInputView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            // The inspector is skipped when the request carries no expression, leaving null to
            // fail the type check.
            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            if (bindToPropertyInfo?.PropertyType == typeof(ElementFreeTextInputViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Values come in as object, so this pattern test both casts and filters
                        // out null.
                        if (vm is ElementFreeTextInputViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementFreeTextInputView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
