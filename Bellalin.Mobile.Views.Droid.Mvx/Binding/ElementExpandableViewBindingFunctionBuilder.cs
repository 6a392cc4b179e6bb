/*
 * Connects an ElementExpandableView to a view-model property. It looks up the PropertyInfo behind
 * the request's expression and accepts only a property typed exactly ElementExpandableViewModel.
 * For that case it returns one function that, given a binder, binds the property so each value
 * reaches the view's SetUp. Everything else throws a BindingException, so callers never get back
 * an empty list from this builder.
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
    public class ElementExpandableViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementExpandableView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementExpandableViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementExpandableView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            if (bindToPropertyInfo?.PropertyType == typeof(ElementExpandableViewModel))
            {
                // The description pairs the source object with the resolved property, and the
                // Action receives that property's value.
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Null values are ignored here rather than clearing the view.
                        if (vm is ElementExpandableViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementExpandableView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
