/*
 * Chooses how an ElementLargeActionView follows a view-model property, based on that property's
 * declared type. An ElementLargeActionViewModel property is bound so each value is passed to the
 * view's SetUp, while a bool property drives the view's visibility instead. Either way the result
 * is a one-item list of functions that register the binding only when a binder runs them. Any
 * other type, or no expression, throws a BindingException. GetBindToPropertyInfo resolves the
 * expression first and returns null when there is none.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Views;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementLargeActionBindingFunctionBuilder : IBindingFunctionBuilder<ElementLargeActionView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementLargeActionBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(
            BindingRequest<ElementLargeActionView, TBindTo> request
        )
            where TBindTo : class
        {
            var functionList = new List<Func<IBinder, IDisposable>>();

            // Null here means no expression was given; both type checks then fail and the method
            // throws.
            PropertyInfo bindToPropertyInfo = GetBindToPropertyInfo(request);

            if (bindToPropertyInfo?.PropertyType == typeof(ElementLargeActionViewModel))
            {
                functionList.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        if (vm is ElementLargeActionViewModel actionVm)
                        {
                            request.UIControl.SetUp(actionVm);
                        }
                    }
                }));
            }
            else if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                // A true value shows the view. False hides it with Gone, which also frees its
                // layout space, and Convert.ToBoolean turns a null value into false as well.
                functionList.Add(binder => binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = visible => request.UIControl.Visibility =
                                Convert.ToBoolean(visible) ? ViewStates.Visible : ViewStates.Gone
                        }
                    )
                );
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementLargeActionView to {request.BindTo.GetType().Name}");
            }

            return functionList;
        }

        /// <summary>
        /// Returns null rather than calling the inspector when the request has no expression.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<ElementLargeActionView, TBindTo> request)
            where TBindTo : class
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
