/*
 * Builds binding functions that push a string property from a bound object into the title of an
 * AppCompat ActionBar. The expression inspector turns the request's property expression into a
 * PropertyInfo. A function is added only when that property is of type string. When the binder
 * later calls the function, it registers a property-to-action binding and returns the binder's
 * disposable. Any other request returns an empty list instead of throwing, unlike the element
 * builders.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;
using System.Linq.Expressions;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    using ActionBar = AndroidX.AppCompat.App.ActionBar;

    /// <summary>
    /// A custom <see cref="ActionBar"/> binding builder that can be used to create and execute bindings using the Binding_In_Code pattern.
    /// </summary>
    public class ActionBarBindingFunctionBuilder : IBindingFunctionBuilder<ActionBar>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ActionBarBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ActionBar, TBindTo> request)
            where TBindTo : class
        {
            var functions = new List<Func<IBinder, IDisposable>>();

            var bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // The check uses exact type equality, so an int or object property adds nothing. A
            // null expression gives a null PropertyInfo, and the null-conditional makes the
            // comparison false rather than throwing.
            if (bindToPropertyInfo?.PropertyType == typeof(string))
            {
                functions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = title =>
                    {
                        // The title is written only while a control is present. Convert.ToString
                        // turns a null value into an empty string, so the title is cleared rather
                        // than left stale.
                        if (request.UIControl != null)
                            request.UIControl.Title = Convert.ToString(title);
                    }
                }));
            }

            return functions;
        }
    }
}
