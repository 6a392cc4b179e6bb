/*
 * Produces the binding for an ElementPickerWithTextAndIconView from a BindingRequest. Only a
 * property whose declared type is ElementPickerWithTextAndIconViewModel is accepted. For it, the
 * builder returns a one-element list holding a function that, once a binder invokes it, binds that
 * property of request.BindTo. Every value passing the type test is then handed to the view's
 * SetUp. Any other property type, or a request lacking an expression, throws a BindingException.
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
    public class ElementPickerWithTextAndIconViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementPickerWithTextAndIconView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementPickerWithTextAndIconViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementPickerWithTextAndIconView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            if (bindToPropertyInfo?.PropertyType == typeof(ElementPickerWithTextAndIconViewModel))
            {
                // Registration is deferred: this lambda captures the request and the resolved
                // property until a binder runs it.
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Null values skip SetUp.
                        if (vm is ElementPickerWithTextAndIconViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                // The thrown message names the runtime type of request.BindTo.
                throw new BindingException($"Cannot determine how to bind ElementPickerWithTextAndIconView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
