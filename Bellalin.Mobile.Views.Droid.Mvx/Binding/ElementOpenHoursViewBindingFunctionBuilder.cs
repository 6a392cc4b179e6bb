/*
 * Builds the binding for an open-hours view. When the bound property's declared type is exactly
 * ElementOpenHoursViewModel, it returns one function that, given a binder, ties that property to
 * an action that hands each new value to the view's SetUp. Any other target throws
 * BindingException while the functions are being built, so a wrong binding fails before any binder
 * runs.
 */
using System;
using System.Collections.Generic;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ElementOpenHoursViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementOpenHoursView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementOpenHoursViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        #region Implementation of IBindingFunctionBuilder

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementOpenHoursView, TBindTo> request) where TBindTo : class
        {
            var bindingFunctions = new List<Func<IBinder, IDisposable>>();

            // A null BindToExpression gives null property info, so the null-conditional comparison
            // below is false and the throw is taken.
            var bindToPropertyInfo = request.BindToExpression == null
                ? null
                : _expressionInspector.GetPropertyInfo(request.BindToExpression);

            // This is an exact type match, so a property declared as a base type or a subclass of
            // the model does not qualify.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementOpenHoursViewModel))
            {
                bindingFunctions.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>()
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // The pattern check skips null values and values of other types, so SetUp
                        // never receives null.
                        if (vm is ElementOpenHoursViewModel model)
                        {
                            request.UIControl.SetUp(model);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ElementOpenHoursView to {request.BindTo.GetType().Name}");
            }

            return bindingFunctions;
        }

        #endregion
    }
}
