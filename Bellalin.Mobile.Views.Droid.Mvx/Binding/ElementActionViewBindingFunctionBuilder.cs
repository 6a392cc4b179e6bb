/*
 * Builds the binding function that feeds an ElementActionViewModel property of a bound object into
 * an ElementActionView. The property is resolved from the request's expression by the injected
 * inspector. If the property's type is exactly ElementActionViewModel, one function is queued.
 * When the binder calls that function, it registers an action that calls SetUp on the view each
 * time the property's value is delivered. Every other request throws a BindingException, so a
 * wrong binding fails as soon as the binding functions are created.
 */
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    /// <summary>
    /// A custom <see cref="ElementActionView"/> binding builder that can be used to create and execute bindings using the Binding_In_Code pattern.
    /// </summary>
    public class ElementActionViewBindingFunctionBuilder: IBindingFunctionBuilder<ElementActionView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementActionViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementActionView, TBindTo> request)
            where TBindTo : class
        {
            var functions = new List<Func<IBinder, IDisposable>>();

            var bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // The type must match exactly. A property declared as a subclass of
            // ElementActionViewModel, or as object, falls through to the exception.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementActionViewModel))
            {
                functions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // The type pattern is false for null, so a null view model leaves the view
                        // as it was set up last time.
                        if (vm is ElementActionViewModel elementActionViewModel)
                            request.UIControl.SetUp(elementActionViewModel);
                    }
                }));
            }
            else
            {
                // The message names the runtime type of the bound object, not the property that
                // failed to resolve.
                throw new BindingException("Cannot determine how to bind ElementActionView to " + request.BindTo.GetType().Name);
            }

            return functions;
        }
    }
}
