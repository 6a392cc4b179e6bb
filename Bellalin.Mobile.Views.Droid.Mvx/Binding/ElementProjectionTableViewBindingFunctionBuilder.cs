/*
 * Binds an ElementProjectionTableView to a property of the bound object that is declared exactly
 * as ElementProjectionTableViewModel. The property comes from the request's expression via the
 * inspector, through a private helper. Any other type, or a missing expression, makes the builder
 * throw a BindingException. When invoked with an IBinder, the single function registers an action
 * that receives the property's value and passes it to the view's SetUp.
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
    public class ElementProjectionTableViewBindingFunctionBuilder : IBindingFunctionBuilder<ElementProjectionTableView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public ElementProjectionTableViewBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<ElementProjectionTableView, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null when the request has no expression; the comparison then fails and leads to the
            // exception.
            PropertyInfo bindToPropertyInfo = GetBindToPropertyInfo(request);
            // Exact match: a property declared as a base type or as object does not qualify even
            // if it holds the right view model.
            if (bindToPropertyInfo?.PropertyType == typeof(ElementProjectionTableViewModel))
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
                                // A null value fails the is test, so SetUp is skipped and the
                                // table keeps its previous contents.
                                if (element is ElementProjectionTableViewModel)
                                {
                                    request.UIControl.SetUp((ElementProjectionTableViewModel)element);
                                }
                            }
                        });
                });

                #endregion
            }
            else
            {
                // Names the runtime type of BindTo in the message.
                throw new BindingException($"Cannot determine how to bind ElementProjectionTableView to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }

        #region Private Helper Methods

        /// <summary>
        /// Returns null rather than throwing when no expression was given.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<ElementProjectionTableView, TBindTo> request)
        {
            return request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
        }

        #endregion
    }
}
