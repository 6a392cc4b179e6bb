/*
 * Maps a binding request for an ElementImageView onto a binder, and only a property declared as
 * ElementImageViewModel is supported. The builder resolves the property from the request's
 * expression and returns one function. Given a binder, that function binds the property on
 * request.BindTo so each value is handed to the view's SetUp. Any other case throws a
 * BindingException before a list is returned.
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
    public class ElementImageViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementImageView>
    {
        /// <summary>
        /// Resolves the request's expression to the PropertyInfo whose type decides which binding
        /// is built.
        /// </summary>
        private readonly IExpressionInspector _expressionInspector;

        public ElementImageViewBindingFunctionBuilder(IExpressionInspector expressionInspector) =>
            _expressionInspector = expressionInspector;

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementImageView, TBindTo> request)
            where TBindTo : class
        {
            var functionList =
                new List<Func<IBinder, IDisposable>>();

            PropertyInfo bindToPropertyInfo = request.BindToExpression != null
                ? _expressionInspector.GetPropertyInfo(request.BindToExpression)
                : null;

            if (bindToPropertyInfo?.PropertyType == typeof(ElementImageViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Null or mismatched values leave the image view untouched.
                        if (vm is ElementImageViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else
            {
                // This is also reached when the request has no expression.
                throw new BindingException($"Cannot determine how to bind ElementImageView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }
    }
}
