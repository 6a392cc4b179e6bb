/*
 * Creates the binding functions that drive an ElementSwitchInputView from a view-model property of
 * type ElementSwitchInputViewModel. The request's expression is resolved to a PropertyInfo through
 * the injected IExpressionInspector, and its declared type must match exactly. The builder returns
 * a one-item list: a function that, once given an IBinder, binds the property to an action that
 * calls SetUp on the control and returns the binding's IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementSwitchInputViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementSwitchInputView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementSwitchInputViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementSwitchInputView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // With no expression the PropertyInfo is null, and the null-conditional check below
            // then sends the request to the exception branch.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // Only exact type equality passes, so a base or derived property type is refused.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementSwitchInputViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // SetUp runs only for a non-null ElementSwitchInputViewModel. Any other
                        // value leaves the control untouched.
                        if (vm is ElementSwitchInputViewModel elementSwitchInputViewModel)
                        {
                            request.UIControl.SetUp(elementSwitchInputViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementSwitchInputView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
