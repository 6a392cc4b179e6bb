/*
 * Binds an ElementTextInputView to a view-model property declared exactly as
 * ElementTextInputViewModel. The property is located from the request's expression by the injected
 * IExpressionInspector. When the type matches, the result is a one-element list whose function,
 * given an IBinder, registers an action that calls SetUp with each value and returns the binding's
 * IDisposable. Any other property type raises a BindingException before any binding is made.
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
    public class ElementTextInputViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementTextInputView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementTextInputViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementTextInputView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A request without an expression yields a null PropertyInfo, which the type check
            // below treats as a mismatch.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // Exact type comparison: a property typed as a base class, a subclass or object is not
            // accepted.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementTextInputViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Null or differently typed values are ignored, so SetUp never gets
                        // anything but an ElementTextInputViewModel.
                        if (vm is ElementTextInputViewModel elementTextInputViewModel)
                        {
                            request.UIControl.SetUp(elementTextInputViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementTextInputView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }

}
