/*
 * Builds a TextView binding from the type of the property named by the request's expression. A
 * string property binds to the view's Text, and a bool property drives either visibility or the
 * enabled state. Any other type, or a missing expression, throws a BindingException. The property
 * is resolved once, and the chosen function is run later by whoever passes it an IBinder.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Views;
using Android.Widget;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class TextViewBindingFunctionBuilder : IBindingFunctionBuilder<TextView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public TextViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<TextView, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression; both type checks then fail and the exception is thrown.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            if (bindToPropertyInfo?.PropertyType == typeof(string))
            {
                #region Bind Text

                bindings.Add(delegate (IBinder binder)
                {
                    // Passes the original expression as the source rather than the resolved
                    // PropertyInfo, with the view's Text as the destination.
                    return binder.BindPropertyToProperty(new PropertyToPropertyBindingDescription<TBindTo, TextView, object>
                    {
                        SourceObject = request.BindTo,
                        SourcePropertyExpression = request.BindToExpression,
                        DestinationObject = request.UIControl,
                        DestinationPropertyExpression = x => x.Text
                    });
                });

                #endregion
            }
            else if (bindToPropertyInfo?.PropertyType == typeof(bool))
            {
                #region Bind Visibility

                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = bln =>
                            {
                                // Any BoundCharacteristic other than Visibility controls Enabled
                                // instead. Convert.ToBoolean treats null as false, so null hides
                                // the view as Gone or disables it.
                                if (request.BoundCharacteristic == BoundCharacteristic.Visibility)
                                {
                                    request.UIControl.Visibility = Convert.ToBoolean(bln) ? ViewStates.Visible : ViewStates.Gone;
                                }
                                else
                                {
                                    request.UIControl.Enabled = Convert.ToBoolean(bln);
                                }
                            }
                        });
                });

                #endregion
            }
            else
            {
                // Reached for any property type other than string or bool; the message names
                // BindTo's runtime type.
                throw new BindingException($"Cannot determine how to bind TextView to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }
    }
}
