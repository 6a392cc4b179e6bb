/*
 * Connects a PieChartView to a ChartViewModel held in a property of the bound object. The property
 * is resolved from the request's expression by the inspector, and its declared type must be
 * exactly ChartViewModel or a BindingException is thrown. When the binder invokes the registered
 * action with the property's value, the view is initialized from that value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Bellalin.Mobile.Application.Support.Reflection;
using Bellalin.Mobile.Presentation.Droid.Charts;
using Bellalin.Mobile.ViewModels.Binding;
using Bellalin.Mobile.Presentation.Charts;

namespace Bellalin.Mobile.Views.Droid.Mvx.Binding
{
    public class PieChartBindingFunctionBuilder : IBindingFunctionBuilder<PieChartView>
    {
        private readonly IExpressionInspector _expressionInspector;

        public PieChartBindingFunctionBuilder(IExpressionInspector expressionInspector)
        {
            _expressionInspector = expressionInspector;
        }

        public IList<Func<IBinder, IDisposable>> CreateBindingFunctions<TBindTo>(BindingRequest<PieChartView, TBindTo> request) where TBindTo : class
        {
            List<Func<IBinder, IDisposable>> bindings = new List<Func<IBinder, IDisposable>>();

            // Null without an expression, so the type check fails and the exception path is taken.
            PropertyInfo bindToPropertyInfo = GetBindToPropertyInfo(request);
            // A property declared as a subclass of ChartViewModel, or as object, does not match
            // this exact comparison.
            if (bindToPropertyInfo?.PropertyType == typeof(ChartViewModel))
            {
                #region Bind To View Model

                bindings.Add(delegate (IBinder binder)
                {
                    return binder.BindPropertyToAction(
                        new PropertyToActionBindingDescription<TBindTo, object>
                        {
                            SourceObject = request.BindTo,
                            SourcePropertyInfo = bindToPropertyInfo,
                            Action = chart =>
                            {
                                // Null values fail the is test, so Initialize is not called and
                                // the chart is left as it was.
                                if (chart is ChartViewModel)
                                {
                                    request.UIControl.Initialize((ChartViewModel)chart);
                                }
                            }
                        });
                });

                #endregion
            }
            else
            {
                // The message reports the runtime type of BindTo.
                throw new BindingException($"Cannot determine how to bind PieChartView to {request.BindTo.GetType().Name}");
            }

            return bindings;
        }

        #region Private Helper Methods

        /// <summary>
        /// Yields null for a request without an expression instead of calling the inspector.
        /// </summary>
        private PropertyInfo GetBindToPropertyInfo<TBindTo>(BindingRequest<PieChartView, TBindTo> request)
        {
            return request.BindToExpression == null ? null : _expressionInspector.GetPropertyInfo(request.BindToExpression);
        }

        #endregion
    }
}
