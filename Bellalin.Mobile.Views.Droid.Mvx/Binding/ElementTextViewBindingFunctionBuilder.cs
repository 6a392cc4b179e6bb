/*
 * Creates the binding function for an ElementTextView fed by a view-model property of type
 * ElementTextViewModel. The injected IExpressionInspector maps the request's expression to a
 * PropertyInfo, whose declared type must match exactly. The returned list holds one deferred
 * function. When it is given an IBinder, it binds the property to an action that sets up the view
 * and returns an IDisposable for that binding. Other property types throw a BindingException.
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
    public class ElementTextViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementTextView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementTextViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementTextView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // When there is no expression, the PropertyInfo is null and the request goes to the
            // exception branch.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // Only an exact type match passes. Base, derived and object-typed properties do not.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementTextViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // The run-time check skips null and other types, so SetUp only sees an
                        // ElementTextViewModel.
                        if (vm is ElementTextViewModel elementTextViewModel)
                        {
                            request.UIControl.SetUp(elementTextViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementTextView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }

}
