/*
 * Produces the binding function for an ElementTextActionView whose source property is declared as
 * ElementTextActionViewModel. The IExpressionInspector resolves the request's expression to a
 * PropertyInfo, which must have exactly that type. The single function added to the list hands an
 * IBinder a description that binds that property to an action. The action passes each matching
 * value to the view's SetUp. Any other request throws a BindingException straight away.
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
    public class ElementTextActionViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementTextActionView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementTextActionViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementTextActionView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // A null expression skips the inspector and leaves the PropertyInfo null, and that
            // null fails the check below.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // The types must be exactly equal, so a derived or more general property type is
            // rejected.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementTextActionViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // SetUp receives only a non-null ElementTextActionViewModel. Other values
                        // are silently skipped.
                        if (vm is ElementTextActionViewModel elementTextActionViewModel)
                        {
                            request.UIControl.SetUp(elementTextActionViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementTextActionView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
