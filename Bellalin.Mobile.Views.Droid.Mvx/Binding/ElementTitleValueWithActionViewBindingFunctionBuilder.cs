/*
 * Wires an ElementTitleValueWithActionView to a view-model property declared as
 * ElementTitleValueWithActionViewModel. The injected IExpressionInspector resolves the request's
 * expression to a PropertyInfo, and the builder accepts it only on an exact type match. It then
 * returns one deferred function, which registers a property-to-action binding with the supplied
 * IBinder and returns that binding's IDisposable. Each bound value is passed to the view's SetUp.
 * A mismatch throws a BindingException at once.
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
    public class ElementTitleValueWithActionViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementTitleValueWithActionView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementTitleValueWithActionViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementTitleValueWithActionView, TBindTo> request) where TBindTo : class
        {
            var bindingCreators = new List<Func<IBinder, IDisposable>>();

            // No expression means no inspector call and a null PropertyInfo, which fails the check
            // that follows.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            // The comparison is exact, so a property whose declared type is a base class, a
            // subclass or object is rejected.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementTitleValueWithActionViewModel))
            {
                bindingCreators.Add(binder => binder.BindPropertyToAction(new PropertyToActionBindingDescription<TBindTo, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyInfo = bindToPropertyInfo,
                    Action = vm =>
                    {
                        // Values that are null or of another type are skipped and SetUp is not
                        // called for them.
                        if (vm is ElementTitleValueWithActionViewModel elementTitleValueStackWithActionViewModel)
                        {
                            request.UIControl.SetUp(elementTitleValueStackWithActionViewModel);
                        }
                    }
                }));
            }
            else
            {
                throw new BindingException("Cannot determine how to bind ElementTitleValueWithActionView to " + request.BindTo.GetType().Name);
            }

            return bindingCreators;
        }
    }
}
