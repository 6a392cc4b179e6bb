/*
 * Produces the binding function that drives an ElementDateInputView from an
 * ElementDateInputViewModel property on the bound object. The injected expression inspector
 * resolves the PropertyInfo when the request carries an expression; otherwise the property stays
 * null. A property declared as exactly ElementDateInputViewModel yields one function. When the
 * binder invokes it, the function registers an action that calls SetUp on the date input with each
 * value the binder passes. Anything else, such as no expression or a string or DateTime property,
 * throws a BindingException.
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
    /// A custom <see cref="ElementDateInputView"/> binding builder that can be used to create and execute bindings using the Binding_In_Code pattern.
    /// </summary>
    public class ElementDateInputViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementDateInputView>
    {
        private readonly IExpressionInspector _expressionInspector;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementDateInputViewBindingFunctionBuilder"/> class.
        /// </summary>
        public ElementDateInputViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        /// <inheritdoc />
        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementDateInputView, TBindTo> request)
            where TBindTo : class
        {
            var functions = new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            // The comparison is exact type equality. For example, a DateTime property resolves
            // fine but fails here and ends in the exception.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementDateInputViewModel))
            {
                functions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Null or mismatched values are skipped, so SetUp only ever receives a
                        // typed view model.
                        if (vm is ElementDateInputViewModel elementDateInputViewModel)
                        {
                            request.UIControl.SetUp(elementDateInputViewModel);
                        }
                    }
                }));
            }
            else
            {
                // The message contains the bound object's runtime type name, taken from
                // request.BindTo.
                throw new BindingException("Cannot determine how to bind ElementDateInputView to " + request.BindTo.GetType().Name);
            }

            return functions;
        }
    }
}
