/*
 * Builds the one binding this view accepts by resolving the request's expression to a property
 * through the inspector. The property must be declared exactly as
 * ElementPrioritizedTitleValueViewModel; for any other type, or no expression, a BindingException
 * is thrown and no list is returned. When invoked with an IBinder, the single function registers
 * an action that the binder calls with the property's value. The action forwards the value only
 * when it really is a view model.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Elements;
using Bellalin.Mobile.Presentation.Elements;
using Bellalin.Mobile.ViewModels.Binding;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    /// <summary>
    /// Binds an ElementPrioritizedTitleValueView to a ElementPrioritizedTitleValueViewModel by calling the View's SetUp method, passing in the View Model.
    /// </summary>

    public class ElementPrioritizedTitleValueViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementPrioritizedTitleValueView>
    {
        /// <summary>
        /// Used only to turn the request's expression into a PropertyInfo.
        /// </summary>
        private readonly IExpressionInspector _expressionInspector;

        public ElementPrioritizedTitleValueViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementPrioritizedTitleValueView, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression; the exact-type comparison then fails and the exception
            // below is thrown.
            PropertyInfo bindToPropertyInfo = request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
            if (bindToPropertyInfo?.PropertyType == typeof(ElementPrioritizedTitleValueViewModel))
            {
                #region Bind To View Model

                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = element =>
                            {
                                // The is test rejects null, so a null property value skips SetUp
                                // and the view keeps what it last showed. Any non-null value of
                                // the declared type, or of a subtype, is passed on.
                                if (element is ElementPrioritizedTitleValueViewModel)
                                {
                                    request.UIControl.SetUp((ElementPrioritizedTitleValueViewModel)element);
                                }
                            }
                        });
                });

                #endregion
            }
            else
            {
                // The message uses the runtime type of BindTo, not the property's type.
                throw new BindingException($"Cannot determine how to bind ElementPrioritizedTitleValueView to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }
    }
}
