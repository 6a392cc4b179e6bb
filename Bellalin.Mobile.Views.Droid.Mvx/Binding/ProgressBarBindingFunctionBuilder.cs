/*
 * Binds a ProgressBar's visibility to a bool property of the bound object, found through the
 * expression inspector. Unlike the other builders, it throws nothing when the property is missing
 * or of another type: the list simply comes back empty and nothing gets bound.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;
using Android.Widget;
using Android.Views;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ProgressBarBindingFunctionBuilder : IBindingFunctionBuilder<ProgressBar>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ProgressBarBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ProgressBar, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression, which makes the bool check fail and leaves the list
            // empty.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                #region Bind Visibility

                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = visible =>
                            {
                                // Convert.ToBoolean maps null to false, so a null value gives
                                // Gone; true shows the bar and false removes it from layout.
                                request.UIControl.Visibility = Convert.ToBoolean(visible) ? ViewStates.Visible : ViewStates.Gone;
                            }
                        });
                });

                #endregion
            }

            return bindings;
        }
    }
}
