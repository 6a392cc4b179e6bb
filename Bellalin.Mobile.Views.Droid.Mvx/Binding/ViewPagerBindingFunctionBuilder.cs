/*
 * Binds a ViewPager2's CurrentItem to a property of the bound object that is declared exactly as
 * int. The property is resolved through the expression inspector only to check its type. The
 * binder then gets the original expression, and any other type or a missing expression throws a
 * BindingException.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;
using AndroidX.ViewPager2.Widget;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ViewPagerBindingFunctionBuilder : IBindingFunctionBuilder<ViewPager2>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ViewPagerBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ViewPager2, TBindTo> request) where TBindTo : class
        {
            // Null without an expression, which makes the int check fail and leads to the
            // exception.
            var bindToTPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            var bindings = new List<Func<IBinder, IDisposable>>();

            // Only int matches; a long or nullable int property throws.
            if (bindToTPropertyInfo?.PropertyType == typeof(int))
            {
                // Source and destination are both given as expressions, with CurrentItem as the
                // page index on the pager side.
                bindings.Add(binder => binder.BindPropertyToProperty(new PropertyToPropertyBindingDescription<TBindTo, ViewPager2, object>
                {
                    SourceObject = request.BindTo,
                    SourcePropertyExpression = request.BindToExpression,
                    DestinationObject = request.UIControl,
                    DestinationPropertyExpression = vp => vp.CurrentItem
                }));
            }
            else
            {
                throw new BindingException($"Cannot determine how to bind ViewPager2 to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }
    }
}
