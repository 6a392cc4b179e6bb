/*
 * Binds the visibility of any Android View to a bool property of the bound object. The property is
 * resolved from the request's expression through the inspector. It must be declared exactly as
 * bool, otherwise a BindingException is thrown before anything is bound. When invoked with an
 * IBinder, the single function registers an action that the binder calls with the property's
 * value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Views;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class ViewVisibilityBindingFunctionBuilder : IBindingFunctionBuilder<View>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ViewVisibilityBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<View, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression, so the bool check fails and the exception below is
            // thrown.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                #region Bind Visibility

                bindings.Add(delegate (IBinder binder)
                {
                    // The action maps true to Visible and false to Gone. Convert.ToBoolean turns
                    // null into false, so a null value removes the view from layout.
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = visible => request.UIControl.Visibility = Convert.ToBoolean(visible) ? ViewStates.Visible : ViewStates.Gone
                        });
                });

                #endregion
            }
            else
            {
                // The message names the runtime type of BindTo.
                throw new BindingException($"Cannot determine how to bind View to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }
    }
}
