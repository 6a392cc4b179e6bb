/*
 * Creates the binding function that applies an ElementCheckBoxViewModel, read from a property of
 * the bound object, to an ElementCheckBoxView. A private helper resolves the PropertyInfo, giving
 * null when the request has no expression. If the resolved property is declared as exactly
 * ElementCheckBoxViewModel, one function is added. When the binder calls it, a property-to-action
 * binding is registered that calls SetUp on the view with each delivered value. Any other outcome,
 * including a missing expression, throws a BindingException, so the returned list never comes back
 * empty.
 */
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    /// <summary>
    /// A custom <see cref="ElementCheckBoxView"/> binding builder that can be used to create and execute bindings using the Binding_In_Code pattern.
    /// </summary>
    public class ElementCheckBoxViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementCheckBoxView>
    {
        private readonly IExpressionInspector _expressionInspector;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementCheckBoxViewBindingFunctionBuilder"/> class.
        /// </summary>
        public ElementCheckBoxViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        /// <inheritdoc />
        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementCheckBoxView, TBindTo> request)
            where TBindTo : class
        {
            var functions = new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = this.GetBindToPropertyInfo(request);
            // Exact type equality is used, so a property typed as object or as a subclass of the
            // view model is refused.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementCheckBoxViewModel))
            {
                functions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // The action ignores null and values of other types, so the checkbox is
                        // only reconfigured when a real view model arrives.
                        if (vm is ElementCheckBoxViewModel elementCheckBoxViewModel)
                        {
                            request.UIControl.SetUp(elementCheckBoxViewModel);
                        }
                    }
                }));
            }
            else
            {
                // The message reports the bound object's runtime type. It does not show which
                // property expression failed.
                throw new BindingException("Cannot determine how to bind ElementCheckBoxView to " + request.BindTo.GetType().Name);
            }

            return functions;
        }


        /// <summary>
        /// Returns null when the request has no expression; otherwise it returns whatever the
        /// inspector resolves. The caller treats both null cases as unsupported.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<ElementCheckBoxView, TBindTo> request)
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
