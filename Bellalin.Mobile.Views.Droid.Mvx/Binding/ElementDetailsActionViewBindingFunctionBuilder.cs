/*
 * Supplies the binding for an ElementDetailsActionView. The request's expression is resolved to a
 * PropertyInfo. If that property's declared type is ElementDetailsActionViewModel, the returned
 * list holds a single deferred function. That function registers a property-to-action binding on
 * whatever binder calls it, and each new value is passed to the view's SetUp. A missing expression
 * or any other property type ends in a BindingException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements.Details;
using Bellalin.Mobile.Presentation.Elements.Details;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementDetailsActionViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementDetailsActionView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementDetailsActionViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementDetailsActionView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // This is exact type equality: a property declared as a subclass or as object does not
            // match and goes to the throw.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementDetailsActionViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        if (vm is ElementDetailsActionViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                // The message names the runtime type of the bound object, not the property.
                throw new BindingException($"Cannot determine how to bind ElementDetailsActionView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
