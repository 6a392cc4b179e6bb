/*
 * Connects an ElementTelephoneInputView to a view-model property through a deferred binding
 * function. The request's expression is turned into a PropertyInfo by the injected
 * IExpressionInspector. The property's declared type has to be exactly
 * ElementTelephoneInputViewModel, otherwise a BindingException is thrown before any binding
 * exists. On success the returned list holds one function that registers a property-to-action
 * binding with a given IBinder and returns its IDisposable.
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
    public class ElementTelephoneInputViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementTelephoneInputView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementTelephoneInputViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }
        
        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementTelephoneInputView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A missing expression yields a null PropertyInfo rather than a call to the inspector,
            // and the request then fails the type check.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // The match is by exact type, so properties typed as a subclass, a base class or
            // object fall through to the exception.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementTelephoneInputViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Each value is checked at run time: null or any other type is ignored and
                        // SetUp is not called.
                        if (vm is ElementTelephoneInputViewModel elementTelephoneInputViewModel)
                        {
                            request.UIControl.SetUp(elementTelephoneInputViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementTelephoneInputView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
