/*
 * Connects an ElementProgressIndicatorView to a view-model property declared as
 * ElementProgressIndicatorViewModel. It first resolves the request's expression to a PropertyInfo.
 * It then either returns a list with one function that binds that property through the supplied
 * binder, calling the view's SetUp with each matching value, or throws a BindingException. The
 * exception is thrown when the property type differs or no expression was supplied.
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
    public class ElementProgressIndicatorViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementProgressIndicatorView>
    {
        /// <summary>
        /// Turns the request's BindToExpression into the PropertyInfo whose declared type selects
        /// the binding.
        /// </summary>
        private readonly IExpressionInspector _expressionInspector;

        public ElementProgressIndicatorViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementProgressIndicatorView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // Only an exact match counts; a property typed as a base class or interface of the
            // view model is rejected.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementProgressIndicatorViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        if (vm is ElementProgressIndicatorViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementProgressIndicatorView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
